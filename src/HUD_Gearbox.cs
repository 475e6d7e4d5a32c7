using UnityEngine;

/// <summary>
/// The gear lever: a tap moves it between forward and reverse, plays the gear sound and sets the
/// car's gear through LevelCore.
/// </summary>
public class HUD_Gearbox : MonoBehaviour {
	public Texture2D forwardTexture;
	public Texture2D reverseTexture;
	public float gearboxSize = 200;
	public bool visible = true;

	/// <summary>
	/// 1 forward, -1 reverse, as Car.GEAR_ID.
	/// </summary>
	int gear = 1;
	Rect gearboxRect;

	void Start () {
		gearboxSize *= LevelSettings.getScaleY ();
		// Above the accelerate pedal, at the same distance from the right edge.
		gearboxRect = new Rect (Screen.width-gearboxSize-75*LevelSettings.getScaleY(), Screen.height/2f-gearboxSize, gearboxSize, gearboxSize);
	}

	void OnGUI () {
		if (!visible)
			return;
		GUI.DrawTexture (gearboxRect, gear == 1 ? forwardTexture : reverseTexture);
		if (GUI.Button (gearboxRect, string.Empty)) {
			gear = -gear;
			SoundClass.PlayGear ();
			LevelCore.SetGear (gear);
		}
	}

	public int getGear () {
		return gear;
	}
}
