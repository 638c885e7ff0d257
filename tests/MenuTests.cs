/*
 * Checks the main menu and the opening of a game by sending scripted commands through Play and
 * asserting on the text it returns. In that text, "+ name" and "- name" mark objects shown and
 * hidden, quoted assignments give displayed text, and "locked" marks a disabled control. The tests
 * set PlayerPrefs keys and ControllerInGame statics directly before acting, and Host.Start rereads
 * the saved keys.
 */
using UnityEngine;
using Xunit;

public class MenuTests : Game {
	// the start: the host lists the menu, a new game runs the clock and the doors
	[Fact]
	public void TheHostListsTheMenuAndANewGameRunsTheClockAndTheDoor () {
		Assert.Contains ("+ novo_jogo\n", screen);
		Assert.Contains ("+ jogo_game\n", Play ("click novo_jogo"));
		ControllerInGame.vidaExtra = 99;
		// After 61 seconds, one past a full minute, the displayed timer reads 4: 00.
		Assert.Contains ("timer = \"4: 00\"", Play ("wait 61"));
		Play ("click direita_frente");
		Assert.Contains ("porta_direita aberta=True", Play ("press porta_direita"));
		Assert.Contains ("porta_direita aberta=False", Play ("release porta_direita"));
	}

	[Fact]
	public void TheMenuShowsTheBestTimeKeepsSurvivalLockedAndStartsLevel0 () {
		Assert.Contains ("sobrevivencia locked", screen);
		Assert.Contains ("+ cadeado", screen);
		PlayerPrefs.SetInt ("horas2", 1);
		PlayerPrefs.SetInt ("minutos2", 2);
		PlayerPrefs.SetInt ("segundos2", 3);
		PlayerPrefs.SetInt ("nivel", 2);
		// The best time is built from horas2, minutos2 and segundos2, so 1, 2 and 3 show as "1: 2:
		// 3".
		Assert.Contains ("melhor_tempo = \"1: 2: 3\"", Host.Start ());
		// Survival is locked, so a click on it produces no output.
		Assert.Equal ("", Play ("click sobrevivencia"));
		Assert.Contains ("+ jogo_game", Play ("click novo_jogo"));
		// A new game resets the saved level 2 to 0.
		Assert.Equal (0, PlayerPrefs.GetInt ("nivel"));
		// Level 0 gives ta_na_porta 12, while level 1 gives 9 (see the test below).
		Assert.Equal (12, ControllerInGame.ta_na_porta);
	}

	[Fact]
	public void ContinuarOpensOnlyASavedLevelAbove0 () {
		PlayerPrefs.SetInt ("nivel", 0);
		// With level 0 saved, continuar does nothing.
		Assert.Equal ("", Play ("click continuar"));
		PlayerPrefs.SetInt ("nivel", 1);
		Assert.Contains ("+ jogo_game", Play ("click continuar"));
		Assert.Equal (9, ControllerInGame.ta_na_porta);
	}

	[Fact]
	public void TheIntroSwitchesCamerasPlaysMusicAndShowsTheLetterOnce () {
		// The camera switch falls between 37.9 and 38.1 seconds.
		Play ("wait 37.9");
		Assert.True (Shown ("camera") && !Shown ("camera2"));
		Assert.Contains ("+ camera2", Play ("wait 0.2"));
		Assert.False (Shown ("camera"));
		Assert.Contains ("+ fundomusica", Play ("wait 2"));
		Assert.Contains ("+ carta1", Play ("wait 3"));
		Play ("click carta1", "wait 0.9");
		// The letter hides between 0.9 and 1.1 seconds after the click.
		Assert.Contains ("- carta1", Play ("wait 0.2"));
		// Fifty more seconds pass, and the letter does not show again.
		Play ("wait 50");
		Assert.False (Shown ("carta1"));
	}

	[Fact]
	public void TheCameraEasesTowardsTheMouseWithinOneUnit () {
		Play ("wait 38.1", "mouse 400 300", "wait 5");
		Vector3 middle = GameObject.Find ("camera2").transform.position;
		// With the mouse at 400 300, the camera's x stays near 0.
		Assert.InRange (middle.x, -0.1f, 0.1f);
		Play ("mouse 800 0", "wait 30");
		Vector3 right = GameObject.Find ("camera2").transform.position;
		// Moving the mouse to 800 0 eases x towards 1 but never past it, while y and z stay put.
		Assert.InRange (right.x, 0.9f, 1f);
		Assert.Equal (middle.y, right.y);
		Assert.Equal (middle.z, right.z);
	}

	[Fact]
	public void BothQuitButtonsEndTheGame () {
		Play ("click sair");
		Assert.True (Engine.quit);
		// The flag is cleared so that the next assertion is proved by sair_jogo alone.
		Engine.quit = false;
		Play ("press sair_jogo");
		Assert.True (Engine.quit);
	}
}
