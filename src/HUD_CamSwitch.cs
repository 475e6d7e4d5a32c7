using UnityEngine;

/// <summary>
/// Steps the level camera through its three views: 1 SmoothFollow, 2 ZoomCam, 3 TopCamera. The
/// choice is stored, so the next level starts with it.
/// </summary>
public class HUD_CamSwitch : MonoBehaviour {
	public Texture2D camTexture;
	public Camera camera;
	public float buttonSize = 160;
	public bool visible = true;

	int camType;
	Rect buttonRect;

	void Start () {
		buttonSize *= LevelSettings.getScaleY ();
		buttonRect = new Rect (Screen.width-buttonSize-20, 20, buttonSize, buttonSize);
		SetCamType (UserSettings.GetCamType ());
	}

	void OnGUI () {
		if (!visible)
			return;
		GUI.DrawTexture (buttonRect, camTexture);
		if (GUI.Button (buttonRect, string.Empty)) {
			SetCamType (camType % 3 + 1);
			UserSettings.SetCamType (camType);
		}
	}

	/// <summary>
	/// Enables the chosen view and disables the other two.
	/// </summary>
	void SetCamType (int type) {
		camType = type;
		camera.GetComponent<SmoothFollow> ().enabled = type == 1;
		camera.GetComponent<ZoomCam> ().enabled = type == 2;
		camera.GetComponent<TopCamera> ().enabled = type == 3;
	}
}
