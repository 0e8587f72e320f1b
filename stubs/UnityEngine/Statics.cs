// Stand-in for Unity's engine (UnityEngine), which can't be had here: it is not Unity, only what lets
// the game's scripts run. This file holds the values and static services the scripts call.
using System.Collections.Generic;
using System.IO;

namespace UnityEngine
{
	public struct Vector3
	{
		public float x, y, z;
		public Vector3 (float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
		public override string ToString () { return string.Format ("({0}, {1}, {2})", x, y, z); }
	}

	public struct Quaternion
	{
		internal Quaternion (Vector3 eulerAngles) { this.eulerAngles = eulerAngles; }
		public static Quaternion identity { get { return default; } }
		public Vector3 eulerAngles { get; }
	}

	public struct RaycastHit
	{
		public Vector3 point;
		public Collider collider;
	}

	public static class Physics
	{
		// Hits the collider that the host aims at (EngineHost.aim) while it is shown; else a miss.
		public static bool Raycast (Vector3 origin, Vector3 direction, out RaycastHit hit)
		{
			hit = default;
			Collider target = EngineHost.aim;
			if (!target || !target.gameObject.activeInHierarchy)
			{
				return false;
			}
			hit.collider = target;
			hit.point = target.transform.position;
			return true;
		}
	}

	public static class Random
	{
		internal static System.Random rng = new System.Random ();

		// The upper bound is left out.
		public static int Range (int min, int max) { return max <= min ? min : rng.Next (min, max); }
	}

	public static class Mathf
	{
		public static float Floor (float f) { return (float)System.Math.Floor (f); }
	}

	public static class Time
	{
		public static float deltaTime;
		public static float timeScale = 1;
		public static float unscaledTime { get { return (float)EngineHost.unscaledTime; } }
	}

	public enum KeyCode { Escape, Home }

	public static class Input
	{
		internal static readonly HashSet<KeyCode> held = new HashSet<KeyCode> (), released = new HashSet<KeyCode> ();
		public static bool GetKey (KeyCode key) { return held.Contains (key); }
		public static bool GetKeyUp (KeyCode key) { return released.Contains (key); }
	}

	public static class Application
	{
		// Build indices follow EngineHost.scenes.
		public static int loadedLevel { get { return EngineHost.loadedLevel; } }
		public static bool isLoadingLevel { get { return EngineHost.pendingLevel >= 0; } }

		// Takes effect at the end of the frame.
		public static void LoadLevel (int index) { EngineHost.pendingLevel = index; }

		public static void LoadLevel (string name)
		{
			int index = EngineHost.scenes.FindIndex (s => s.name == name);
			if (index < 0)
			{
				Debug.Log ("Level '" + name + "' is not in the build");
				return;
			}
			LoadLevel (index);
		}

		public static void OpenURL (string url) { EngineHost.Report ("url " + url); }

		// Calls OnApplicationQuit on each behaviour and ends the run.
		public static void Quit ()
		{
			EngineHost.Close ();
			EngineHost.Report ("quit");
			EngineHost.quit = true;
		}
	}

	public static class Debug
	{
		public static void Log (object message) { EngineHost.log.WriteLine (message); }
	}

	// Kept between runs in a plain text file, one pref a line: "int <key> <value>" or "string <key> <value>".
	public static class PlayerPrefs
	{
		static readonly Dictionary<string, int> ints = new Dictionary<string, int> ();
		static readonly Dictionary<string, string> strings = new Dictionary<string, string> ();
		static string file;

		public static int GetInt (string key) { return ints.TryGetValue (key, out int v) ? v : 0; }
		public static string GetString (string key) { return strings.TryGetValue (key, out string v) ? v : ""; }
		public static void SetInt (string key, int value) { ints [key] = value; Save (); }
		public static void SetString (string key, string value) { strings [key] = value; Save (); }

		internal static void Load (string path)
		{
			file = path;
			ints.Clear ();
			strings.Clear ();
			if (!File.Exists (path))
			{
				return;
			}
			foreach (string line in File.ReadAllLines (path))
			{
				string[] part = line.Split (' ', 3);
				if (part.Length == 3 && part [0] == "int" && int.TryParse (part [2], out int v))
				{
					ints [part [1]] = v;
				}
				else if (part.Length == 3 && part [0] == "string")
				{
					strings [part [1]] = part [2];
				}
			}
		}

		static void Save ()
		{
			var lines = new List<string> ();
			foreach (var p in ints)
			{
				lines.Add ("int " + p.Key + " " + p.Value);
			}
			foreach (var p in strings)
			{
				lines.Add ("string " + p.Key + " " + p.Value);
			}
			File.WriteAllLines (file, lines);
		}
	}

	public class WaitForSeconds
	{
		internal readonly float seconds;
		public WaitForSeconds (float seconds) { this.seconds = seconds; }
	}
}
