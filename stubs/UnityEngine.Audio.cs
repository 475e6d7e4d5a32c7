// Stand-in for the Unity engine's audio: nothing is heard; an AudioSource prints which clip
// starts, pauses or stops, and a clip knows only its length.
using System;
using System.Globalization;

namespace UnityEngine
{
	public class AudioClip : Object
	{
		public float length;
	}

	public class AudioSource : Component
	{
		public AudioClip clip;
		public float volume = 1;
		public float pitch = 1;
		public bool loop;
		public bool playOnAwake = true;
		float startAt = -1, endAt = -1;
		bool paused;

		public bool isPlaying { get { return endAt >= 0 && (loop || Time.time < endAt); } }

		public void Play()
		{
			Say(paused ? "resumes" : "plays");
			startAt = -1;
			paused = false;
			endAt = Time.time + clip.length / pitch;
		}

		public void PlayDelayed(float delay) { startAt = Time.time + delay; }

		public void Stop()
		{
			if (isPlaying || paused || startAt >= 0) Say("stops");
			startAt = endAt = -1;
			paused = false;
		}

		public void Pause()
		{
			if (!isPlaying) return;
			Say("pauses");
			paused = true;
			endAt = -1;
		}

		internal void Tick() { if (startAt >= 0 && Time.time >= startAt) Play(); }

		void Say(string what)
		{
			Console.WriteLine("[sound] " + clip.name + " " + what + (loop ? " (loop)" : "")
				+ (pitch != 1 ? " at pitch " + pitch.ToString("0.00", CultureInfo.InvariantCulture) : ""));
		}
	}
}
