using UnityEngine;

/// <summary>
/// Scale factors compare the current screen to a 1920 by 1200 layout, e.g. a 600 px tall screen
/// gives scaleY 0.5.
/// </summary>
public class LevelSettings : MonoBehaviour {
	const float originalWidth = 1920;
	const float originalHeight = 1200;

	static float scaleX = 1;
	static float scaleY = 1;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	public static float getScaleX(){
		return Screen.width/originalWidth;
	}
	public static float getScaleY(){
		return Screen.height/originalHeight;
	}
}
