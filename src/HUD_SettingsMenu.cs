/*
 * Draws a menu icon near the top-left corner that opens the pause panel through
 * LevelCore.ShowPause; its position is in unscaled pixels while its size is scaled.
 */
using UnityEngine;

public class HUD_SettingsMenu : MonoBehaviour {
	
	public Texture2D menu;

	private Rect menuButtonRect;

	public bool visible;
	public int depth;

	public int leftMargin = 20;
	public int topMargin = 20;
	
	void Start () {
		menuButtonRect = new Rect(leftMargin, topMargin, Settings.scaleY(200), Settings.scaleY(200));
	}
	
	void Update () {
	}
	
	void OnGUI() {
		if(visible==false)
			return;

		GUI.depth = depth;

		Graphics.DrawTexture(menuButtonRect, menu);
		
		if(GUI.Button(menuButtonRect, string.Empty))
		{
			SoundClass.PlayClick();
			LevelCore.ShowPause();
		}
	}
}
