// Stands in for the Unity engine: loads a scene that example/ builds in code and plays it frame by
// frame in Unity's order (Awake, Start, Update, coroutines, then a requested level load).
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine {
	public static class Engine {
		public static Dictionary<string, Action> scenes = new Dictionary<string, Action> ();
		public static List<GameObject> objects = new List<GameObject> ();
		public static List<string> sounds = new List<string> ();
		public static int loads;
		static int frame;
		public static bool quit;
		internal static List<Component> components = new List<Component> ();
		internal static string pending;
		static bool loading;
		static List<Routine> routines = new List<Routine> ();
		static Dictionary<(Type, string), MethodInfo> methods = new Dictionary<(Type, string), MethodInfo> ();

		class Routine {
			public MonoBehaviour owner;
			public IEnumerator steps;
			public int due;
		}

		public static void Load (string name) {
			objects = new List<GameObject> ();
			components = new List<Component> ();
			routines = new List<Routine> ();
			pending = null;
			loading = true;
			scenes [name] ();
			loading = false;
			loads++;
			Wake ();
			Begin ();
		}

		public static void Frame () {
			frame++;
			Begin ();
			// Behaviours have no enabled flag here, so every started one on a shown object gets
			// Update; Unity skips disabled behaviours.
			foreach (Component c in components.ToArray ())
				if (c is MonoBehaviour b && b.started && b.gameObject.activeInHierarchy)
					Call (b, "Update");
			foreach (Routine r in routines.ToArray ()) {
				if (!r.owner.gameObject.activeInHierarchy)
					routines.Remove (r);
				else if (frame >= r.due)
					Step (r);
			}
			Input.down.Clear ();
			Input.up.Clear ();
			if (pending != null)
				Load (pending);
		}

		// Start, once, before the first Update of each shown component.
		static void Begin () {
			foreach (Component c in components.ToArray ())
				if (c is MonoBehaviour b && !b.started && b.awoken && b.gameObject.activeInHierarchy) {
					b.started = true;
					Call (b, "Start");
				}
		}

		// Awake, once, for every component that is now shown in the hierarchy.
		internal static void Wake () {
			if (loading)
				return;
			foreach (Component c in components.ToArray ())
				if (c is MonoBehaviour b && !b.awoken && b.gameObject.activeInHierarchy) {
					b.awoken = true;
					Call (b, "Awake");
				}
		}

		internal static object Call (MonoBehaviour b, string name) {
			var key = (b.GetType (), name);
			if (!methods.TryGetValue (key, out MethodInfo m))
				methods [key] = m = key.Item1.GetMethod (name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			return m?.Invoke (b, null);
		}

		internal static void StartRoutine (MonoBehaviour owner, IEnumerator steps) {
			Routine r = new Routine { owner = owner, steps = steps };
			routines.Add (r);
			Step (r);
		}

		static void Step (Routine r) {
			if (!r.steps.MoveNext ())
				routines.Remove (r);
			else
				r.due = frame + (r.steps.Current is WaitForSeconds w ? (int)Math.Round (w.seconds / Time.deltaTime) : 1);
		}
	}
}
