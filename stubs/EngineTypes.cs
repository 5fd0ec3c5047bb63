// Stand-in for the Unity engine's smaller classes (namespace UnityEngine): time, input, screen,
// player prefs kept in a text file, application, debug log, random numbers, value types, and the
// components the game only reads or writes (sprites, text meshes, colliders, animators, audio).
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace UnityEngine
{
	public static class Time
	{
		internal static double exact;
		public static float time { get { return (float)exact; } }
		public static float deltaTime { get; internal set; }
		public static float timeScale { get; set; } = 1;
	}

	public enum KeyCode { Escape }
	public enum TouchPhase { Began, Moved, Stationary, Ended, Canceled }

	public struct Touch
	{
		public TouchPhase phase;
		public Vector2 deltaPosition;
	}

	public static class Input
	{
		internal class TouchState { public Vector2 position, delta; public TouchPhase phase; }
		static KeyCode? key;
		static TouchState touch;

		internal static void Set(KeyCode? down, TouchState first)
		{
			key = down;
			touch = first;
			if (first != null)
				mousePosition = new Vector3(first.position.x, first.position.y, 0);
		}

		public static bool GetKeyDown(KeyCode code) { return key == code; }
		public static Vector3 mousePosition { get; private set; }
		public static int touchCount { get { return touch == null ? 0 : 1; } }

		/// <summary>
		/// The index is ignored here and at most one touch exists, unlike Unity, which returns the
		/// touch at that index among all current touches.
		/// </summary>
		public static Touch GetTouch(int index)
		{
			return new Touch { phase = touch.phase, deltaPosition = touch.delta };
		}
	}

	public static class Screen
	{
		/// <summary>
		/// The size is fixed at 1280 by 720 in this stub, unlike Unity, which reports the real
		/// screen's size in pixels.
		/// </summary>
		public static int width { get { return 1280; } }
		public static int height { get { return 720; } }
	}

	/// <summary>Kept in prefs.txt under persistentDataPath, one "key, type, value" line each, written on each change.</summary>
	public static class PlayerPrefs
	{
		static Dictionary<string, object> values;
		static string loadedFrom;

		static string FilePath { get { return Path.Combine(Application.persistentDataPath, "prefs.txt"); } }

		static Dictionary<string, object> Values
		{
			get
			{
				if (loadedFrom != FilePath)
				{
					loadedFrom = FilePath;
					values = new Dictionary<string, object>();
					if (File.Exists(FilePath))
						foreach (string[] p in File.ReadAllLines(FilePath).Select(l => l.Split('\t')))
							values[Unescape(p[0])] = p[1] == "i" ? int.Parse(p[2]) : (object)Unescape(p[2]);
				}
				return values;
			}
		}

		public static bool HasKey(string key) { return Values.ContainsKey(key); }
		public static int GetInt(string key) { return Values.TryGetValue(key, out object v) && v is int i ? i : 0; }
		public static string GetString(string key) { return Values.TryGetValue(key, out object v) && v is string s ? s : ""; }
		public static void SetInt(string key, int value) { Set(key, value); }
		public static void SetString(string key, string value) { Set(key, value); }

		static void Set(string key, object value)
		{
			Values[key] = value;
			File.WriteAllLines(FilePath, values.Select(kv => Escape(kv.Key) + "\t" + (kv.Value is int ? "i" : "s") + "\t" + Escape(kv.Value.ToString())));
		}

		static string Escape(string s) { return s.Replace("\\", "\\\\").Replace("\t", "\\t").Replace("\n", "\\n"); }

		static string Unescape(string s)
		{
			return System.Text.RegularExpressions.Regex.Replace(s, @"\\(.)", m => m.Groups[1].Value == "t" ? "\t" : m.Groups[1].Value == "n" ? "\n" : m.Groups[1].Value);
		}
	}

	public static class Application
	{
		public static string loadedLevelName { get; internal set; }
		public static string persistentDataPath { get; internal set; }
		public static void LoadLevel(string name) { EngineHost.RequestLoad(name); }
		/// <summary>
		/// The URL is only printed in this stub; Unity opens it in the device's browser or handler.
		/// </summary>
		public static void OpenURL(string url) { Console.WriteLine("open url: " + url); }
		/// <summary>
		/// Only a flag for the host is set here; Unity ends the player application.
		/// </summary>
		public static void Quit() { EngineHost.QuitRequested = true; }
	}

	public static class Debug
	{
		public static void Log(object message) { Console.WriteLine(message); }
	}

	public static class Random
	{
		static readonly System.Random random = new System.Random();
		public static int Range(int min, int max) { return random.Next(min, max); }
	}

	public static class WWW
	{
		public static string EscapeURL(string s) { return System.Net.WebUtility.UrlEncode(s); }
	}

	public struct Color
	{
		public float r, g, b, a;
		public Color(float r, float g, float b, float a = 1) { this.r = r; this.g = g; this.b = b; this.a = a; }
	}

	public struct Vector2
	{
		public float x, y;
		public Vector2(float x, float y) { this.x = x; this.y = y; }
	}

	public struct Vector3
	{
		public float x, y, z;
		public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }

		public static Vector3 MoveTowards(Vector3 current, Vector3 target, float maxDistanceDelta)
		{
			float dx = target.x - current.x, dy = target.y - current.y, dz = target.z - current.z;
			float distance = (float)Math.Sqrt(dx * dx + dy * dy + dz * dz);
			if (distance <= maxDistanceDelta || distance == 0)
				return target;
			float f = maxDistanceDelta / distance;
			return new Vector3(current.x + dx * f, current.y + dy * f, current.z + dz * f);
		}
	}

	/// <summary>Art is not here: a sprite is a named placeholder.</summary>
	public class Sprite : Object
	{
		public Sprite(string name) { this.name = name; }
	}

	public class GUISkin : Object { }
	public class SpriteRenderer : Component { public Sprite sprite; }
	public class TextMesh : Component { public string text = ""; }
	public class BoxCollider : Component { public bool enabled = true; }
	public class BoxCollider2D : Component { public bool enabled = true; }

	public class Animator : Behaviour
	{
		readonly Dictionary<string, bool> bools = new Dictionary<string, bool>();
		/// <summary>
		/// The value is only stored in this stub; in Unity it sets an animator parameter that can
		/// drive state transitions.
		/// </summary>
		public void SetBool(string name, bool value) { bools[name] = value; }
	}

	/// <summary>No sound device: a source only keeps whether it plays and how often it was started.</summary>
	public class AudioSource : Behaviour
	{
		public bool isPlaying { get; private set; }
		public int plays { get; private set; }
		public void Play() { isPlaying = true; plays++; }
		public void Stop() { isPlaying = false; }
	}
}
