/*
 * Sets up and draws the start screen. Start may spawn the core prefab, sets the active level from
 * the loaded scene, lays out the rects and adds the HUD_GooglePlayGames component. OnGUI draws the
 * textures and lays invisible buttons over them for starting play and opening the promo link.
 */
using UnityEngine;

public class HUD_StartScreen : HUD_StartScreen_Settings
{
	public GameObject corePrefab;
	public int depth;
	static bool firstDisplay = true;
	
	void Start ()
	{
		// Checks GameCore's flag, not this class's own static firstDisplay; the two are tracked
		// separately.
		if (GameCore.firstDisplay) {
			GA.API.Design.NewEvent ("App Run");
			Instantiate (corePrefab);
		}
		
		// The active level is the scene index minus two, so scene 3 gives level 1.
		Settings.SetActiveLevel (Application.loadedLevel - 2);
		
		CalculateRects ();
		Settings.init ();
		
		QualitySettings.vSyncCount = 0;
		
		HUD_GooglePlayGames hud = this.gameObject.AddComponent ("HUD_GooglePlayGames") as HUD_GooglePlayGames;
		hud.SetType (true);
		
		UserSettings.LoadGOOGLE_PLAY ();
		
		// The static flag outlives scene loads, so the alert is raised at most once per run even
		// when this screen loads again.
		if (!UserSettings.GOOGLE_PLAY) {
			if (firstDisplay) {
				HUD_GooglePlayGames.alertVisible = true;
				firstDisplay = false;
			}
		}
	}
	
	void Update ()
	{
	}
	
	void OnGUI ()
	{
	    
		if (!visible)
			return;
		
		GUI.depth = depth;
		
		Settings.hideButtons ();
		
		GUI.DrawTexture (backgroundTextureRect, backgroundTexture);
		GUI.DrawTexture (captionRect, captionTexture);
		GUI.DrawTexture (startRect, startTexture);
		
		// A button with an empty label over the drawn texture serves as its click area.
		if (GUI.Button (startRect, string.Empty)) {
			SoundClass.PlayClick ();
			Application.LoadLevel (1);
		}
		
		GUI.DrawTexture (promoTextureRect, promoTexture);
		if (GUI.Button (promoTextureRect, string.Empty)) {
			GA.API.Design.NewEvent ("Promo");
			Application.OpenURL ("market://details?id=com.seltelio.tractor");
		}
	}
}
