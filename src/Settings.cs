/*
 * Static helpers for screen scale against a 1920×1200 reference, clearing the GUI button skin, and
 * storing the active level number.
 */
using UnityEngine;

public class Settings : MonoBehaviour {
	const float originalWidth = 1920;
	const float originalHeight = 1200;

	public static float SCALE_X = 1;
	public static float SCALE_Y = 1;

	/// <summary>
	/// Holds -1 until SetActiveLevel is called.
	/// </summary>
	private static int ACTIVE_LEVEL = -1;

	public static void init(){
		// NeverSleep keeps the screen from dimming or sleeping while a level runs.
		Screen.sleepTimeout = SleepTimeout.NeverSleep;
	}

	public static void hideButtons(){
		GUI.skin.button.normal.background = null;
		GUI.skin.button.focused.background = null;
		GUI.skin.button.hover.background = null;
		GUI.skin.button.active.background = null;
	}

	public static float getScaleX(){
		// Screen.width is an int divided by a float constant, so the division is fractional, e.g.
		// 1280 gives about 0.667.
		return Screen.width/originalWidth;
	}
	public static float getScaleY(){
		return Screen.height/originalHeight;
	}
	public static float scaleX(float val){
		return val*getScaleX();
	}
	public static float scaleY(float val){
		return val*getScaleY();
	}

	public static void SetActiveLevel(int level){
		ACTIVE_LEVEL = level;
	}
	public static int GetActiveLevel(){
		return ACTIVE_LEVEL;
	}
}
