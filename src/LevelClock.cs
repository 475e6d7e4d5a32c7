using UnityEngine;

/// <summary>
/// Level timer; time is static, so one clock is shared and reset whenever a new instance starts.
/// </summary>
public class LevelClock : MonoBehaviour {
	public bool pause = false;
	static float time;
	// Use this for initialization
	void Start () {
		time = 0;
	}
	
	// Update is called once per frame
	void Update () {
		if(pause) return;
		time += Time.deltaTime;
	}
	/// <summary>
	/// Rounds to hundredths, e.g. 12.3456 gives 12.35.
	/// </summary>
	public static float GetTime()
	{
		return Mathf.Round(time*100)/100;
	}
	public static long GetLongTime()
	{
		return (long)(time*1000);
	}
}
