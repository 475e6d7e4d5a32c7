using UnityEngine;

/// <summary>
/// The core object that HUD_StartScreen instantiates once per launch. It stays across scene loads,
/// loads the saved progress and starts Google Play.
/// </summary>
public class GameCore : MonoBehaviour {
	/// <summary>
	/// True until the core exists, so the start screen makes only one core.
	/// </summary>
	public static bool firstDisplay = true;

	void Awake () {
		firstDisplay = false;
		DontDestroyOnLoad (this.gameObject);
		UserSettings.CheckFirstRun ();
		GooglePlay.InitGooglePlay ();
	}

	/// <summary>
	/// Level ids start at scene 2, after the start screen and the level menu.
	/// </summary>
	public static void LoadLevel(int levelId){
		Settings.SetActiveLevel (levelId);
		Application.LoadLevel (levelId + 2);
	}
}
