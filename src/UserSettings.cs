/*
 * Keeps level progress in static arrays saved through PlayerPrefsX: stars and best times for 36
 * levels, with index 0 the trial. It also stores the camera type and a GOOGLE_PLAY flag.
 * CheckFirstRun either seeds the defaults on first run or loads the saved arrays. SaveLevelResult
 * merges a result for Settings' active level, unlocks the next level and writes everything back.
 */
using UnityEngine;

public class UserSettings
{
	private const string STARS_NAME = "s4op2";
	private const string TIME_NAME = "gtieD2";
	
	private const string GOOGLE_PLAY_NAME = "GOOGLE_PLAY";
	private const string CAM_NAME = "CAM";
	private const string VERSION_NAME = "V_nr";
	
	static int version = 1;
	
	public static bool FIRST_RUN = true;
	public static bool NEW_VERSION = false;
	public static bool GOOGLE_PLAY = false;

	//Progress Save
	//-1 - Unavailable level
	//0 - Available level
	//1-3 Stars
	protected static int[] levelStars = new int[]
		{0, //Trial
			-1, -1, -1, -1, -1, -1, -1, -1, -1, -1, //1 - 1_10
			-1, -1, -1, -1, -1, -1, -1, -1, -1, -1, //1_11 - 1_20
			-1, -1, -1, -1, -1, -1, -1, -1, -1, -1, //2_1 - 2_10
			-1, -1, -1, -1, -1
		};
	
	/// <summary>
	/// Best completion time per level; 0 means no time has been recorded yet.
	/// </summary>
	protected static float[] levelTime = new float[6 * 6];

	public static int GetLevelStar (int id)
	{
		return levelStars [id];
	}
	
	public static float GetLevelTime (int id)
	{
		return levelTime [id];
	}
	
	public static void SaveLevelResult (int stars, float time)
	{
		Debug.Log ("SaveLevelResult " + time);
		
		if (stars > levelStars [Settings.GetActiveLevel ()])
			levelStars [Settings.GetActiveLevel ()] = stars;			
		// Keeps the lowest time, and a stored 0 accepts any time. A stored 42.5 with a new 50
		// keeps 42.5.
		if (time < levelTime [Settings.GetActiveLevel ()] || levelTime [Settings.GetActiveLevel ()] == 0)
			levelTime [Settings.GetActiveLevel ()] = time;
		
		// A result with zero stars saves its best values but unlocks nothing.
		if (stars > 0)
			UnlockNextLevel ();
		
		UserSettings.Save ();	
	}
	
	private static void UnlockNextLevel ()
	{
		// 36 is the array length, so the last level has no next level to unlock.
		if (Settings.GetActiveLevel () + 1 >= 36)
			return;
		
		// Only a locked level (-1) becomes available (0), so stars already earned there are kept.
		if (GetLevelStar (Settings.GetActiveLevel () + 1) == -1)
			levelStars [Settings.GetActiveLevel () + 1] = 0;
	}
	
	//Checking first run  
	public static void CheckFirstRun ()
	{		
		Debug.Log ("levelStars " + levelStars);
		
		FIRST_RUN = PlayerPrefsX.GetBool ("FIRST_RUN", true);
		
		// The stored version defaults to 1 when absent. NEW_VERSION is set only when the code's
		// version is higher than the stored one, and the stored value is then raised to match.
		if (version > PlayerPrefs.GetInt (VERSION_NAME, 1)) {
			NEW_VERSION = true;
			PlayerPrefs.SetInt (VERSION_NAME, version);
			Debug.Log ("NEW_VERSION: " + version);
		}
		
		// On first run the flag is cleared and the default arrays are written; later runs read
		// them back.
		if (FIRST_RUN) {
			PlayerPrefsX.SetBool ("FIRST_RUN", false);
			UserSettings.Reset ();
		} else {
			Load ();
		}
		
		LoadGOOGLE_PLAY ();
		
		Debug.Log ("FIRST_RUN " + FIRST_RUN);
		Debug.Log ("GOOGLE_PLAY " + GOOGLE_PLAY);
	}
	
	//Load Progress
	public static void Load ()
	{
		// Replaces the arrays wholesale, so their length follows whatever was stored.
		levelStars = PlayerPrefsX.GetIntArray (STARS_NAME);
		levelTime = PlayerPrefsX.GetFloatArray (TIME_NAME);
	}
	
	//Load GOOGLE_PLAY status
	public static void LoadGOOGLE_PLAY ()
	{
		GOOGLE_PLAY = PlayerPrefsX.GetBool (GOOGLE_PLAY_NAME, false);
	}
	
	//Save Progress
	public static void Save ()
	{		
		PlayerPrefsX.SetIntArray (STARS_NAME, levelStars);
		PlayerPrefsX.SetFloatArray (TIME_NAME, levelTime);
		
		// The GOOGLE_PLAY flag is saved along with progress, so any change to it is kept on the
		// next Save.
		PlayerPrefsX.SetBool (GOOGLE_PLAY_NAME, GOOGLE_PLAY);
	}
	
	//Save Reset
	public static void Reset ()
	{
		levelStars = new int[]
		{0, //Trial
			-1, -1, -1, -1, -1, -1, -1, -1, -1, -1, //1 - 1_10
			-1, -1, -1, -1, -1, -1, -1, -1, -1, -1, //1_11 - 1_20
			-1, -1, -1, -1, -1, -1, -1, -1, -1, -1, //2_1 - 2_10
			-1, -1, -1, -1, -1
		};
		
		levelTime = new float[6 * 6];
		
		UserSettings.Save ();
	}
	
	//GET CAM
	public static int GetCamType ()
	{
		// Defaults to camera type 1 when nothing is stored.
		return PlayerPrefs.GetInt (CAM_NAME, 1);
	}
	
	//SAVE CAM
	public static void SetCamType (int camType)
	{
		PlayerPrefs.SetInt (CAM_NAME, camType);
	}
}
