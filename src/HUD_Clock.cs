using UnityEngine;

/// <summary>
/// Shows the running level time at the top centre of the screen.
/// </summary>
public class HUD_Clock : HUD_Label {
	public bool visible = true;

	void OnGUI () {
		if (!visible)
			return;
		DisplayTime (LevelClock.GetTime (), Screen.width/2, (int)Settings.scaleY (20), LevelSettings.getScaleY (), false, true, true);
	}
}
