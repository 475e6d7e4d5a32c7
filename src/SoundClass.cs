/*
 * Gives the game one place to play sounds. Start adds an AudioSource per effect to this object and
 * fills it with a clip from SoundAssets. The static methods then play, pause or tune those sources
 * through INSTANCE, and each returns without effect until Start has set INSTANCE.
 */
using UnityEngine;

public class SoundClass : MonoBehaviour {
	public AudioSource engineStart;
	public AudioSource engineIdle;
	public AudioSource crash;
	public AudioSource connect;
	public AudioSource gear;
	public AudioSource star;
	public AudioSource newRec;
	public AudioSource click;

	public static SoundClass INSTANCE;

	public SoundClass(){
	}

	public void Start(){
		INSTANCE = this;

		engineStart = this.gameObject.AddComponent<AudioSource>();
		engineStart.playOnAwake = false;
		engineStart.volume = 0.08f;

		engineIdle = this.gameObject.AddComponent<AudioSource>();
		engineIdle.playOnAwake = false;
		// Only the idle source loops; the start sound plays once.
		engineIdle.loop = true;
		engineIdle.volume = 0.08f;

		engineStart.clip = SoundAssets.getEngineStart ();
		engineIdle.clip = SoundAssets.getEngineIdle ();



		crash = this.gameObject.AddComponent<AudioSource>();
		crash.playOnAwake = false;
		crash.volume = 0.5f;
		crash.clip = SoundAssets.getCrash ();

		connect = this.gameObject.AddComponent<AudioSource>();
		connect.playOnAwake = false;
		connect.volume = 1f;
		connect.clip = SoundAssets.getConnect ();

		gear = this.gameObject.AddComponent<AudioSource>();
		gear.playOnAwake = false;
		gear.volume = 1f;
		gear.clip = SoundAssets.getGear ();

		star = this.gameObject.AddComponent<AudioSource>();
		star.playOnAwake = false;
		star.volume = 1f;
		star.clip = SoundAssets.getStar ();

		newRec = this.gameObject.AddComponent<AudioSource>();
		newRec.playOnAwake = false;
		newRec.volume = 1f;
		newRec.clip = SoundAssets.getNewRec ();

		click = this.gameObject.AddComponent<AudioSource>();
		click.playOnAwake = false;
		click.volume = 1f;
		click.clip = SoundAssets.getClick ();
	}

	public static void SetEnginePitch(float pitch){
		if (!INSTANCE)
			return;
		// Input is clamped to 0–1, giving an idle pitch from 1.0 to 1.075, e.g. 0.5 gives 1.0375.
		if (pitch < 0)
			pitch = 0;
		if (pitch > 1)
			pitch = 1;
		if (INSTANCE.engineIdle) {
						INSTANCE.engineIdle.pitch = 1.0f + (0.075f*pitch);		
				}
	}

	public static void StartEngine(){
		if (!INSTANCE)
			return;
		INSTANCE.engineStart.Play ();
		// The idle loop is scheduled to begin after the start clip's length in seconds, so the two
		// play back to back.
		INSTANCE.engineIdle.PlayDelayed (INSTANCE.engineStart.clip.length);
	}

	public static void StopEngine(){
		if (!INSTANCE)
			return;
		INSTANCE.engineStart.Stop ();
		INSTANCE.engineIdle.Stop ();
	}
	public static void PauseEngine(){
		if (!INSTANCE)
			return;
		// Only the idle loop is paused; a start sound still playing continues.
		INSTANCE.engineIdle.Pause ();
	}

	public static void ResumeEngine(){
		if (!INSTANCE)
			return;
		INSTANCE.engineIdle.Play ();
	}

	public static void PlayCrash(){
		if (!INSTANCE)
			return;
		INSTANCE.crash.Play ();
	}
	public static void PlayConnect(){
		if (!INSTANCE)
			return;
		INSTANCE.connect.Play ();
	}
	public static void PlayGear(){
		if (!INSTANCE)
			return;
		INSTANCE.gear.Play ();
	}
	public static void PlayStar(float pitch){
		if (!INSTANCE)
			return;
		// Pitch rises by 0.1 per unit, e.g. 3 gives 1.3.
		INSTANCE.star.pitch = 1.0f + 0.1f * pitch;
		INSTANCE.star.Play ();
	}
	public static void PlayNewRec(){
		if (!INSTANCE)
			return;
		INSTANCE.newRec.Play ();
	}
	public static void PlayClick(){
		if (!INSTANCE)
			return;
		INSTANCE.click.Play ();
	}
}
