// Stands in for the Unity engine: objects, components and behaviours of a scene.
using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine {
	public class Object {
		public string name;
	}

	public class GameObject : Object {
		public Transform transform;
		bool active = true;
		List<Component> components = new List<Component> ();

		public GameObject (string name) {
			this.name = name;
			transform = new Transform { gameObject = this };
			Engine.objects.Add (this);
		}

		public bool activeInHierarchy => active && (transform.parent == null || transform.parent.gameObject.activeInHierarchy);

		/// <summary>
		/// Unlike Unity, no OnEnable or OnDisable is sent here; showing an object only wakes
		/// behaviours not yet awoken.
		/// </summary>
		public void SetActive (bool value) {
			bool was = activeInHierarchy;
			active = value;
			if (!was && activeInHierarchy)
				Engine.Wake ();
		}

		public T AddComponent<T> () where T : Component, new () {
			T c = new T { gameObject = this, name = name };
			components.Add (c);
			Engine.components.Add (c);
			return c;
		}

		public T GetComponent<T> () where T : Component {
			foreach (Component c in components)
				if (c is T t)
					return t;
			return null;
		}

		/// <summary>
		/// A behaviour lacking the method is skipped in silence. Unity's default RequireReceiver
		/// option logs an error when no component has the method.
		/// </summary>
		public void SendMessage (string method) {
			foreach (Component c in components)
				if (c is MonoBehaviour b)
					Engine.Call (b, method);
		}

		// Unity's Find: only objects shown in the hierarchy are found.
		public static GameObject Find (string name) {
			return Engine.objects.Find (o => o.name == name && o.activeInHierarchy);
		}
	}

	public class Component : Object {
		public GameObject gameObject;
		public Transform transform => gameObject.transform;
		public T GetComponent<T> () where T : Component => gameObject.GetComponent<T> ();
	}

	public class Transform : Component {
		public Vector3 position;
		public Transform parent;
		public void SetParent (Transform p) => parent = p;
	}

	public class MonoBehaviour : Component {
		internal bool awoken, started;

		public void StartCoroutine (IEnumerator routine) => Engine.StartRoutine (this, routine);

		public void StartCoroutine (string method) => StartCoroutine ((IEnumerator)Engine.Call (this, method));

		public static void print (object message) => Console.WriteLine (message);
	}

	public class WaitForSeconds {
		public float seconds;
		public WaitForSeconds (float seconds) => this.seconds = seconds;
	}

	public class Camera : MonoBehaviour {
		// A fixed 800x600 screen seen by an orthographic camera two units high.
		public Vector3 ScreenToWorldPoint (Vector3 p) {
			Vector3 c = transform.position;
			return new Vector3 (c.x + (p.x - 400) / 300, c.y + (p.y - 300) / 300, c.z + p.z);
		}
	}

	public class AudioSource : MonoBehaviour {
		public void Play () => Engine.sounds.Add (name);
	}

	public class Animator : MonoBehaviour {
		public SortedDictionary<string, bool> bools = new SortedDictionary<string, bool> ();
		public void SetBool (string name, bool value) => bools [name] = value;
	}
}
