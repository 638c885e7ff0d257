using System;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

// The game keeps its state in static fields, so tests run one at a time.
[assembly: CollectionBehavior (DisableTestParallelization = true)]

// Each test starts as a player's first run: no PlayerPrefs, the scripts' static fields as compiled,
// and scene "LAB v2" loaded by the host.
public abstract class Game {
	protected string screen;

	protected Game () {
		PlayerPrefs.DeleteAll ();
		Engine.quit = false;
		foreach (Type t in typeof (ControllerInGame).Assembly.GetTypes ().Where (t => t.IsSubclassOf (typeof (MonoBehaviour)) && t.Namespace == null)) {
			foreach (FieldInfo f in t.GetFields (BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic))
				f.SetValue (null, f.FieldType.IsValueType ? Activator.CreateInstance (f.FieldType) : null);
			t.TypeInitializer?.Invoke (null, null);
		}
		UnityEngine.Random.InitState (1);
		screen = Host.Start ();
	}

	// A new timed game, or with survival unlocked a survival game, with the creature's first place
	// pinned to the empty place 5 and the small creature away.
	protected static string NewGame (string button = "novo_jogo") {
		if (button == "sobrevivencia") {
			PlayerPrefs.SetInt ("iniciarsobre", 1);
			Host.Start ();
		}
		string shown = Play ("click " + button);
		ControllerInGame.Local_alien = 5;
		ControllerInGame.liberar_alien = false;
		ControllerInGame.random_bixin = 0;
		return shown;
	}

	protected static string Play (params string[] lines) => string.Concat (lines.Select (Host.Command));

	// Plays `before` seconds, with no death screen yet, then `within` more, which bring it; returns what
	// the first wait showed.
	protected static string DiesAfter (double before, double within) {
		string shown = Play (FormattableString.Invariant ($"wait {before}"));
		Assert.False (Shown ("morreu"));
		Assert.Contains ("+ morreu", Play (FormattableString.Invariant ($"wait {within}")));
		return shown;
	}

	protected static bool Shown (string name) => GameObject.Find (name) != null;

	protected static string Text (string name) => GameObject.Find (name).GetComponent<Text> ().text;
}
