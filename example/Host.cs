// The engine's remaining part: loads scene "LAB v2", takes a person's input as typed commands, one
// a line, plays a frame after each and prints what changed on the screen (../shared/scene.md).
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text;
using UnityEngine;
using UnityEngine.UI;

public static class Host {
	/// <summary>
	/// Holds handlers per object and event kind ("click", "press", "release" or "hover"), filled
	/// through On while Lab.Build runs. Build clears it first, so only the current scene's objects
	/// have entries.
	/// </summary>
	public static Dictionary<(GameObject, string), List<Action>> handlers = new Dictionary<(GameObject, string), List<Action>> ();
	/// <summary>
	/// Holds the last line printed under each key, so Changes can print only what differs.
	/// </summary>
	static Dictionary<string, string> screen = new Dictionary<string, string> ();
	/// <summary>
	/// Holds Engine.loads as of the last Changes call. When the two differ a scene was loaded, so
	/// screen is emptied and every current line prints again.
	/// </summary>
	static int loads;

	/// <summary>
	/// Several handlers may share one pair; they run in the order they were added.
	/// </summary>
	public static void On (GameObject o, string kind, Action handler) {
		if (!handlers.ContainsKey ((o, kind)))
			handlers [(o, kind)] = new List<Action> ();
		handlers [(o, kind)].Add (handler);
	}

	public static void Main () {
		Console.Write (Start ());
		string line;
		// Stops at the end of input, or once a frame has set Engine.quit.
		while (!Engine.quit && (line = Console.ReadLine ()) != null)
			Console.Write (Command (line));
	}

	public static string Start () {
		Engine.scenes ["LAB v2"] = Lab.Build;
		Engine.Load ("LAB v2");
		return Changes ();
	}

	public static string Command (string line) {
		string[] w = line.Split (' ', StringSplitOptions.RemoveEmptyEntries);
		int frames = 1;
		switch (w.Length > 0 ? w [0] : "") {
		// The object must be shown, since GameObject.Find skips hidden ones. Click and press
		// handlers run only when the object has no Button or its Button is interactable. Release
		// and hover handlers always run, so a held button that gets locked can still be let go.
		case "click" or "press" or "release" or "hover" when w.Length == 2:
			GameObject o = GameObject.Find (w [1]);
			if (o == null)
				return w [1] + " is not shown\n";
			Button button = o.GetComponent<Button> ();
			if (w [0] is "release" or "hover" || button == null || button.interactable)
				foreach (Action handler in handlers.GetValueOrDefault ((o, w [0]), new List<Action> ()))
					handler ();
			// After the handlers, press and release also reach the object's behaviours as
			// OnMouseDown and OnMouseUp.
			if (w [0] == "press")
				o.SendMessage ("OnMouseDown");
			else if (w [0] == "release")
				o.SendMessage ("OnMouseUp");
			break;
		// The key goes into Input.down or Input.up, which Engine.Frame empties after the frame, so
		// it reads as pressed for that one frame only.
		case "keydown" or "keyup" when w.Length == 2 && Enum.TryParse (w [1], out KeyCode key):
			(w [0] == "keydown" ? Input.down : Input.up).Add (key);
			break;
		case "mouse" when w.Length == 3 && float.TryParse (w [1], NumberStyles.Float, CultureInfo.InvariantCulture, out float x)
				&& float.TryParse (w [2], NumberStyles.Float, CultureInfo.InvariantCulture, out float y):
			Input.mousePosition = new Vector3 (x, y, 0);
			break;
		case "wait" when w.Length == 2 && float.TryParse (w [1], NumberStyles.Float, CultureInfo.InvariantCulture, out float seconds) && seconds >= 0:
			// Counts frames of Time.deltaTime: "wait 1.02" gives 51 frames, and "wait 0" or "wait
			// 0.005" still plays one. A negative or unparsable time falls to default.
			frames = Math.Max (1, (int)Math.Round (seconds / Time.deltaTime));
			break;
		default:
			return "not a command: " + line + "\n";
		}
		// Every accepted command plays at least one frame; a frame that quits ends the loop early.
		for (int i = 0; i < frames && !Engine.quit; i++)
			Engine.Frame ();
		return Changes ();
	}

	// What changed on the screen since the last call; the whole screen after a scene loads.
	static string Changes () {
		if (loads != Engine.loads) {
			loads = Engine.loads;
			screen.Clear ();
		}
		// Each line has a key: the object's name for the object itself, then "name =", "name
		// locked", "name " plus an Animator bool, and "name at" for cameras.
		List<(string key, string line)> now = new List<(string, string)> ();
		foreach (GameObject o in Engine.objects.Where (o => o.activeInHierarchy)) {
			now.Add ((o.name, "+ " + o.name));
			if (o.GetComponent<Text> () is Text t)
				now.Add ((o.name + " =", o.name + " = \"" + t.text + "\""));
			if (o.GetComponent<Button> () is Button b && !b.interactable)
				now.Add ((o.name + " locked", o.name + " locked"));
			if (o.GetComponent<Animator> () is Animator a)
				foreach (var p in a.bools)
					now.Add ((o.name + " " + p.Key, o.name + " " + p.Key + "=" + p.Value));
			if (o.GetComponent<Camera> () != null)
				now.Add ((o.name + " at", o.name + " at " + o.transform.position));
		}
		StringBuilder text = new StringBuilder ();
		foreach (var (key, line) in now)
			if (screen.GetValueOrDefault (key) != line)
				text.AppendLine (line);
		HashSet<string> keys = now.Select (p => p.key).ToHashSet ();
		// A key gone since the last call prints "- name" for a hidden object. It prints "name
		// unlocked" when only the locked line went while the object is still shown; line[..^7]
		// strips " locked". Gone text and bool lines print nothing.
		foreach (var (key, line) in screen.Where (p => !keys.Contains (p.Key)))
			if (line.StartsWith ("+ "))
				text.AppendLine ("- " + key);
			else if (line.EndsWith (" locked") && keys.Contains (line [..^7]))
				text.AppendLine (line [..^7] + " unlocked");
		// Repeats of one sound within a command collapse into one line, as "♪ sino x2".
		foreach (var sound in Engine.sounds.GroupBy (s => s))
			text.AppendLine ("♪ " + sound.Key + (sound.Count () > 1 ? " x" + sound.Count () : ""));
		Engine.sounds.Clear ();
		screen = now.ToDictionary (p => p.key, p => p.line);
		return text.ToString ();
	}
}
