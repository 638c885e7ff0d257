/*
 * Drives the corridors through Game's Play, which feeds commands to Host.Command, and checks the
 * printed changes together with the static fields of ControllerInGame and botoes. Each test starts
 * from NewGame, which pins the creature at place 5. Tests then set Local_alien, vidaExtra,
 * liberar_alien or the random picks directly to force a case before the next command.
 */
using Xunit;

public class CorridorTests : Game {
	[Fact]
	public void WalkingSetsThePlaceAndAFarEndWithTheCreatureAtItsDoorKills () {
		NewGame ();
		Play ("click gerador_sala");
		// The places seen here are 5 after gerador_sala, 4 at the left far end and 0 in the
		// middle.
		Assert.Equal (5, ControllerInGame.Meu_local);
		Play ("click esquerda_fundo");
		Assert.Equal (4, ControllerInGame.Meu_local);
		Play ("click meio_esquerda");
		Assert.Equal (0, ControllerInGame.Meu_local);
		ControllerInGame.Local_alien = 3;
		Assert.Contains ("+ morreu", Play ("click esquerda_fundo"));
		// The death leaves the player where they stood, at 0.
		Assert.Equal (0, ControllerInGame.Meu_local);
	}

	[Fact]
	public void HoldingTheRightDoorCostsTwoASecondAndSendsTheCreatureOff () {
		NewGame ();
		Play ("click direita_frente");
		ControllerInGame.Local_alien = 1;
		string open = Play ("press porta_direita");
		Assert.Contains ("+ pamcada_direita", open);
		Assert.Contains ("meio_direita locked", open);
		Assert.Contains ("luz_direita locked", open);
		// Zeroed so that the 3 asserted next is only what accrued during the 51 frames of "wait
		// 1.02" with the door held.
		ControllerInGame.Energia_base = 0;
		Assert.Contains ("- pamcada_direita", Play ("wait 1.02"));
		Assert.Equal (3, ControllerInGame.Energia_base);
		Assert.True (ControllerInGame.Local_alien != 1 || ControllerInGame.liberar_alien);
		Assert.Contains ("meio_direita unlocked", Play ("release porta_direita"));
		Assert.Equal (0, ControllerInGame.gasto_direita);
	}

	[Fact]
	public void TheRightLightShowsAViewOrCostsALifeOrKillsWithTheCreatureAtTheDoor () {
		NewGame ();
		Play ("click direita_frente", "press luz_direita");
		Assert.True (Shown ("direita_vista0") || Shown ("direita_vista1") || Shown ("direita_vista2"));
		Assert.Equal (1, ControllerInGame.luz);
		Play ("release luz_direita");
		Assert.False (Shown ("direita_vista0") || Shown ("direita_vista1") || Shown ("direita_vista2"));
		ControllerInGame.vidaExtra = 1;
		ControllerInGame.Local_alien = 1;
		// With one extra life, the creature at the lit door rings the bell and takes the life
		// instead of killing.
		Assert.Contains ("♪ sino", Play ("press luz_direita"));
		Assert.Equal (0, ControllerInGame.vidaExtra);
		Play ("release luz_direita");
		ControllerInGame.Local_alien = 1;
		ControllerInGame.liberar_alien = false;
		// With no life left and liberar_alien false, the same press kills.
		Assert.Contains ("+ morreu", Play ("press luz_direita"));
	}

	[Fact]
	public void TheCreatureAtTheClosedRightDoorRunsThenAttacksAfterTheWait () {
		NewGame ();
		Play ("click direita_frente");
		// Pins the right-door pick to 1. corre_direita then shows within 1.1 s, and the kill comes
		// between 3.8 and 4.0 s later.
		botoes.random_direita = 1;
		ControllerInGame.Local_alien = 1;
		Assert.Contains ("+ corre_direita", Play ("wait 1.1"));
		DiesAfter (3.8, 0.2);
	}

	[Fact]
	public void TheFarEndLightShowsTheFarView () {
		NewGame ();
		Assert.Contains ("+ direita_vista4", Play ("click direita_fundo", "press luz_direita"));
		Assert.Contains ("- direita_vista4", Play ("release luz_direita"));
	}

	[Theory]
	[InlineData ("direita_frente", 1)]
	[InlineData ("esquerda_frente", 3)]
	public void ALifeSpentAtAClosedDoorStartsItsWaitAgain (string door, int place) {
		NewGame ();
		Play ("click " + door);
		botoes.random_direita = botoes.random_esquerda = 1;
		ControllerInGame.vidaExtra = 1;
		ControllerInGame.Local_alien = place;
		// The life is spent within 5.1 s. Resetting the place and the flag then starts a full
		// wait, and death comes between 4.8 and 5.1 s on.
		Assert.Contains ("♪ sino", Play ("wait 5.1"));
		ControllerInGame.Local_alien = place;
		ControllerInGame.liberar_alien = false;
		DiesAfter (4.8, 0.3);
	}

	[Fact]
	public void TheLeftFarEndLightDoorAndAttackFollowTheRightRules () {
		NewGame ();
		Assert.Contains ("+ esquerda_vista3", Play ("click esquerda_fundo", "press luz_esquerda"));
		Play ("release luz_esquerda", "click meio_esquerda", "click esquerda_frente");
		ControllerInGame.Local_alien = 3;
		Assert.Contains ("+ pamcada_esquerda", Play ("press porta_esquerda"));
		Assert.Equal (2, ControllerInGame.gasto_esquerda);
		// Once the door is released after 2.1 s, its pamcada view goes.
		Assert.Contains ("- pamcada_esquerda", Play ("wait 2.1", "release porta_esquerda"));
		botoes.random_esquerda = 2;
		ControllerInGame.Local_alien = 3;
		ControllerInGame.liberar_alien = false;
		// random_esquerda 2 gives rosnado_esquerda instead of corre_esquerda, and the kill comes
		// between 10.8 and 11.0 s later.
		Assert.Contains ("+ rosnado_esquerda", Play ("wait 1.1"));
		DiesAfter (10.8, 0.2);
	}

	[Fact]
	public void RightClickLooksAtDoor3UntilLetGoAndSwapsTheViewsAtFarEnd2 () {
		NewGame ();
		Play ("click esquerda_frente", "keydown Mouse1");
		Assert.True (Shown ("espiar0") || Shown ("espiar1") || Shown ("espiar2"));
		Play ("keyup Mouse1");
		Assert.False (Shown ("espiar0") || Shown ("espiar1") || Shown ("espiar2"));
		Play ("click meio_esquerda", "click direita_fundo", "keydown Mouse1");
		// At the right far end, Mouse1 shows espiar6 in place of espiar5, and keyup swaps them
		// back.
		Assert.True (Shown ("espiar6") && !Shown ("espiar5"));
		Play ("keyup Mouse1");
		Assert.True (Shown ("espiar5") && !Shown ("espiar6"));
	}
}
