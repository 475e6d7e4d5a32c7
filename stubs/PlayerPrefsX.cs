// Stand-in for PlayerPrefsX (outside script): bools and arrays stored through PlayerPrefs, an
// array as its values joined by commas; an array never stored reads as empty.
using System;
using System.Globalization;
using System.Linq;
using UnityEngine;

public static class PlayerPrefsX
{
	public static bool GetBool(string name, bool defaultValue = false) { return PlayerPrefs.GetInt(name, defaultValue ? 1 : 0) == 1; }
	public static void SetBool(string name, bool value) { PlayerPrefs.SetInt(name, value ? 1 : 0); }

	public static int[] GetIntArray(string key) { return Values(key).Select(s => int.Parse(s, CultureInfo.InvariantCulture)).ToArray(); }
	public static float[] GetFloatArray(string key) { return Values(key).Select(s => float.Parse(s, CultureInfo.InvariantCulture)).ToArray(); }

	public static void SetIntArray(string key, int[] array) { PlayerPrefs.SetString(key, string.Join(",", array)); }
	public static void SetFloatArray(string key, float[] array)
	{
		PlayerPrefs.SetString(key, string.Join(",", array.Select(f => f.ToString("R", CultureInfo.InvariantCulture))));
	}

	static string[] Values(string key) { return PlayerPrefs.GetString(key, "").Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries); }
}
