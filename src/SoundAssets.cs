/*
 * Loads each sound clip from Resources the first time its getter is called and keeps it in a
 * static field, so later calls and later scenes reuse the same clip. Every getter follows this
 * pattern with a different path under "Audio/".
 */
using UnityEngine;

public class SoundAssets : MonoBehaviour {
	static AudioClip engineStart;
	static AudioClip engineIdle;
	static AudioClip crash;
	static AudioClip connect;
	static AudioClip gear;
	static AudioClip star;
	static AudioClip newRec;
	static AudioClip click;

	public static AudioClip getEngineStart(){
		// Unity's null check is true both before loading and after the clip is destroyed, so
		// either case loads it again.
		if (!engineStart) {
						engineStart = Resources.Load ("Audio/engine_start") as AudioClip;
						// Marks the clip to survive scene loads along with its static reference.
						DontDestroyOnLoad(engineStart);
				}
		return engineStart;
	}
	public static AudioClip getEngineIdle(){
		if (!engineIdle) {
						engineIdle = Resources.Load ("Audio/engine_idle") as AudioClip;
						DontDestroyOnLoad(engineIdle);
				}
		return engineIdle;
	}
	public static AudioClip getCrash(){
		if (!crash) {
						crash = Resources.Load ("Audio/crash1") as AudioClip;
						DontDestroyOnLoad(crash);
				}
		return crash;
	}
	public static AudioClip getConnect(){
		if (!connect) {
						connect = Resources.Load ("Audio/connect") as AudioClip;
						DontDestroyOnLoad(connect);
				}
		return connect;
	}
	public static AudioClip getGear(){
		if (!gear) {
						gear = Resources.Load ("Audio/gear") as AudioClip;
						DontDestroyOnLoad(gear);
				}
		return gear;
	}
	public static AudioClip getStar(){
		if (!star) {
						star = Resources.Load ("Audio/star") as AudioClip;
						DontDestroyOnLoad(star);
				}
		return star;
	}
	public static AudioClip getNewRec(){
		if (!newRec) {
						newRec = Resources.Load ("Audio/new_rec") as AudioClip;
						DontDestroyOnLoad(newRec);
				}
		return newRec;
	}
	public static AudioClip getClick(){
		if (!click) {
						click = Resources.Load ("Audio/click") as AudioClip;
						DontDestroyOnLoad(click);
				}
		return click;
	}
}
