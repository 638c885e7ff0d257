using Xunit;

public class PowerTests : Game {
	// job 8
	[Fact]
	public void EveryOverloadBlacksOutAndLocksFor15Seconds () {
		NewGame ();
		for (int i = 0; i < 2; i++) {
			ControllerInGame.Energia_base = -5;
			Assert.Contains ("porta_direita locked", Play ("wait 1"));
			Assert.True (Shown ("luz_blackaut") && Shown ("Down") && !Shown ("luz_normal"));
			Play ("wait 13.9");
			Assert.Contains ("porta_direita unlocked", Play ("wait 0.2"));
			Assert.True (Shown ("luz_normal") && !Shown ("luz_blackaut"));
		}
	}

	// job 9
	[Fact]
	public void AGeneratorPullNeedsBothBreakersAndEachResetsWithItsOwnSound () {
		NewGame ();
		Assert.Equal ("", Play ("click gerador"));
		Assert.Contains ("♪ falha", Play ("wait 1", "click gerador"));
		Play ("click disjuntor_esquerdo", "click disjuntor_direito");
		ControllerInGame.Energia_base = 100;
		Assert.Contains ("♪ Up", Play ("click gerador"));
		Assert.InRange (ControllerInGame.Energia_base, 65, 66);
		Assert.Matches ("^[1-8]%$", Play ("wait 0.1") == "" ? "" : Text ("porcentagem"));
		string resets = Play ("wait 50");
		Assert.Contains ("♪ son_esquerda", resets);
		Assert.Contains ("♪ son_direita", resets);
	}
}
