using UnityEngine;

/// <summary>
/// A pedal drawn at the lower right and scaled like the steering wheel. It is held by any touch
/// inside it on Android and by the left mouse button elsewhere.
/// </summary>
public class HUD_Pedal : MonoBehaviour {
	public Texture2D pedalTexture;
	public float pedalSize = 256;
	/// <summary>
	/// Design pixels between the pedal and the right edge of the screen.
	/// </summary>
	public float rightMargin = 75;
	public bool visible = true;

	protected bool pressed = false;
	protected Rect pedalPosition;

	protected void CalculateRects () {
		pedalSize *= LevelSettings.getScaleY ();
		pedalPosition = new Rect (Screen.width-pedalSize-rightMargin*LevelSettings.getScaleY(), Screen.height-pedalSize-75*LevelSettings.getScaleY(), pedalSize, pedalSize);
	}

	void Update () {
		pressed = false;
		if (!visible)
			return;
		if (Application.platform == RuntimePlatform.Android) {
			for (int i = 0; i < Input.touchCount; i++) {
				Touch touch = Input.GetTouch (i);
				// Touch positions are flipped into GUI space before testing against the GUI rect.
				if (touch.phase != TouchPhase.Ended && pedalPosition.Contains (new Vector2 (touch.position.x, Screen.height - touch.position.y)))
					pressed = true;
			}
		} else if (Input.GetMouseButton (0)) {
			pressed = pedalPosition.Contains (new Vector2 (Input.mousePosition.x, Screen.height - Input.mousePosition.y));
		}
	}

	void OnGUI () {
		if (!visible)
			return;
		GUI.DrawTexture (pedalPosition, pedalTexture);
	}
}
