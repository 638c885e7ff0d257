/*
 * Follows the creature's own moves over long waits. NewGame pins its start at place 5, and tests
 * move it by setting ControllerInGame.Local_alien. Deaths are timed with DiesAfter, which checks
 * that no morreu shows after the first wait and that morreu shows within the second.
 */
using Xunit;

public class CreatureTests : Game {
	[Fact]
	public void TheCreatureComesUpFromAFarEndAndKillsAtTheDoorAfterTheWait () {
		NewGame ();
		ControllerInGame.Local_alien = 2;
		Play ("wait 10.1");
		// From far end 2 it reaches door 1 within 10.1 s.
		Assert.Equal (1, ControllerInGame.Local_alien);
		DiesAfter (39.8, 0.3);
		// Three seconds after the death the scene reloads and the menu shows again.
		Assert.Contains ("+ menu_game", Play ("wait 3"));
	}

	[Fact]
	public void TheCreatureWaitsAtEachEmptyPlaceItComesTo () {
		NewGame ();
		Play ("wait 24");
		Assert.Equal (5, ControllerInGame.Local_alien);
		Play ("wait 2");
		ControllerInGame.Local_alien = 6;
		// After a second at a place set by hand, it hasn't moved on.
		Play ("wait 1");
		Assert.Equal (6, ControllerInGame.Local_alien);
	}

	[Fact]
	public void AnExtraLifeRingsAndSendsTheCreatureAway () {
		NewGame ();
		ControllerInGame.Local_alien = 3;
		ControllerInGame.vidaExtra = 1;
		// The extra life still shows as 1 just before the 40 s mark.
		Assert.Contains ("txt_vida = \"1\"", Play ("wait 39.9"));
		string saved = Play ("wait 0.2");
		Assert.Contains ("♪ sino", saved);
		Assert.Contains ("- vida", saved);
		Assert.True (ControllerInGame.Local_alien != 3 || ControllerInGame.liberar_alien);
		ControllerInGame.Local_alien = 1;
		ControllerInGame.vidaExtra = 1;
		string rang = Play ("wait 39.9");
		// Steps up to ten more frames of 0.02 s until the bell is heard.
		for (int i = 0; i < 10 && !rang.Contains ("♪ sino"); i++)
			rang = Play ("wait 0.02");
		// Rolled back to the same door, it waits there in full again.
		ControllerInGame.Local_alien = 1;
		ControllerInGame.liberar_alien = false;
		DiesAfter (39.8, 0.4);
	}

	[Fact]
	public void AtTheGeneratorTheCreatureAppearsBehindThePlayerAndTheSceneReloads () {
		NewGame ();
		Play ("click gerador_sala");
		ControllerInGame.Local_alien = 1;
		Assert.Contains ("+ Alien_costa", Play ("wait 40.1"));
		// Here the creature shows as Alien_costa, not morreu; the reload follows 3 s later.
		Assert.False (Shown ("morreu"));
		Play ("wait 2.8");
		Assert.Contains ("+ menu_game", Play ("wait 0.2"));
	}

	[Fact]
	public void AtAFarEndThePlayerIsAttacked10SecondsAfterTheCreatureWouldMove () {
		NewGame ();
		Play ("click direita_fundo");
		ControllerInGame.vidaExtra = 1;
		ControllerInGame.Local_alien = 2;
		Assert.Contains ("+ rosnado_direita", Play ("wait 19.9"));
		Assert.Contains ("♪ sino", Play ("wait 0.3"));
		ControllerInGame.Local_alien = 2;
		ControllerInGame.liberar_alien = false;
		DiesAfter (19.7, 0.5);
	}

	[Fact]
	public void TheCreatureGrowsWithPullsKillsInTheMiddleFrom10AndANewGameStartsSmall () {
		NewGame ();
		Assert.True (Shown ("feto0"));
		Play ("wait 1", "click disjuntor_esquerdo", "click disjuntor_direito");
		ControllerInGame.Energia_base = 150;
		// conta is set straight to 3, 6 and 9, so each gerador click moves the shown feto one
		// step.
		botoes.conta = 3;
		Play ("click gerador");
		Assert.True (Shown ("feto1") && !Shown ("feto0"));
		botoes.conta = 6;
		Play ("click gerador");
		Assert.True (Shown ("feto2") && !Shown ("feto1"));
		botoes.conta = 9;
		Play ("click direita_frente", "click gerador");
		Assert.False (Shown ("morreu"));
		Assert.Contains ("+ morreu", Play ("click meio_direita"));
		Play ("wait 3");
		// NewGame after the reload prints no morreu, and feto0 is back.
		Assert.DoesNotContain ("+ morreu", NewGame ());
		Assert.True (Shown ("feto0") && !Shown ("feto1") && !Shown ("feto2"));
	}
}
