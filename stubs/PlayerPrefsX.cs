// Stand-in for the PlayerPrefsX helper: bools and arrays stored in PlayerPrefs under the same key,
// so that PlayerPrefs.HasKey sees them. A bool is an int 0 or 1, an array a comma-separated string.
using System;
using System.Linq;
using UnityEngine;

public static class PlayerPrefsX
{
	public static bool GetBool(string name) { return PlayerPrefs.GetInt(name) == 1; }
	public static void SetBool(string name, bool value) { PlayerPrefs.SetInt(name, value ? 1 : 0); }

	public static int[] GetIntArray(string key) { return Items(key).Select(int.Parse).ToArray(); }
	public static void SetIntArray(string key, int[] values) { PlayerPrefs.SetString(key, string.Join(",", values)); }

	public static bool[] GetBoolArray(string key) { return Items(key).Select(s => s == "1").ToArray(); }
	public static void SetBoolArray(string key, bool[] values) { PlayerPrefs.SetString(key, string.Join(",", values.Select(v => v ? "1" : "0"))); }

	static string[] Items(string key)
	{
		return PlayerPrefs.GetString(key).Split(',', StringSplitOptions.RemoveEmptyEntries);
	}
}
