using Xunit;

public class CreatureTests : Game {
	// job 10
	[Fact]
	public void TheCreatureWaitsAtEachEmptyPlaceItComesTo () {
		NewGame ();
		Play ("wait 24");
		Assert.Equal (5, ControllerInGame.Local_alien);
		Play ("wait 2");
		ControllerInGame.Local_alien = 6;
		Play ("wait 1");
		Assert.Equal (6, ControllerInGame.Local_alien);
	}

	// job 11
	[Fact]
	public void ANewGameStartsWithTheSmallestCreature () {
		NewGame ();
		botoes.conta = 10;
		Assert.Contains ("+ morreu", Play ("wait 0.1"));
		Play ("wait 3");
		Assert.DoesNotContain ("+ morreu", NewGame ());
		Assert.True (Shown ("feto0") && !Shown ("feto1"));
	}
}
