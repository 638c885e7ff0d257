// Stands in for the Unity engine: maths, time, input, random numbers, saved preferences and the
// application.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace UnityEngine {
	public struct Vector3 {
		public float x, y, z;
		public Vector3 (float x, float y, float z) { this.x = x; this.y = y; this.z = z; }

		public static Vector3 Lerp (Vector3 a, Vector3 b, float t) {
			t = Mathf.Clamp (t, 0, 1);
			return new Vector3 (a.x + (b.x - a.x) * t, a.y + (b.y - a.y) * t, a.z + (b.z - a.z) * t);
		}

		public override string ToString () => FormattableString.Invariant ($"({x:F2}, {y:F2}, {z:F2})");
	}

	public static class Mathf {
		public static float Clamp (float value, float min, float max) => Math.Min (Math.Max (value, min), max);
	}

	public static class Time {
		// Every frame lasts a fixed 0.02 s.
		public static float deltaTime = 0.02f;
	}

	public static class Random {
		static System.Random random = new System.Random ();
		public static void InitState (int seed) => random = new System.Random (seed);
		public static int Range (int min, int max) => random.Next (min, max);
	}

	public enum KeyCode { Mouse1 }

	public static class Input {
		public static Vector3 mousePosition;
		public static HashSet<KeyCode> down = new HashSet<KeyCode> (), up = new HashSet<KeyCode> ();
		public static bool GetKeyDown (KeyCode key) => down.Contains (key);
		public static bool GetKeyUp (KeyCode key) => up.Contains (key);
	}

	// Kept in a file in the working directory, so that they last from run to run.
	public static class PlayerPrefs {
		const string file = "PlayerPrefs.txt";
		static Dictionary<string, int> values;

		static Dictionary<string, int> Values () {
			if (values == null)
				values = File.Exists (file) ? File.ReadAllLines (file).Select (l => l.Split ('=')).ToDictionary (p => p [0], p => int.Parse (p [1])) : new Dictionary<string, int> ();
			return values;
		}

		public static int GetInt (string key) => Values ().TryGetValue (key, out int v) ? v : 0;

		public static void SetInt (string key, int value) {
			Values () [key] = value;
			// Rewrites the whole file on every SetInt, whereas Unity writes to disk only on
			// PlayerPrefs.Save or at quit.
			File.WriteAllLines (file, values.Select (p => p.Key + "=" + p.Value));
		}

		public static void DeleteAll () {
			values = new Dictionary<string, int> ();
			File.Delete (file);
		}
	}

	public static class Application {
		/// <summary>
		/// Quitting here only sets Engine.quit, which ends Host.Main's loop and Host.Command's
		/// frames; Unity closes the player.
		/// </summary>
		public static void Quit () => Engine.quit = true;
		public static void LoadLevel (string name) => Engine.pending = name;
	}
}
