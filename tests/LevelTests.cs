using UnityEngine;
using Xunit;

public class LevelTests : Game {
	// job 13
	[Fact]
	public void AReloadStartsAtTheMiddleRoom () {
		NewGame ();
		Play ("click direita_frente");
		ControllerInGame.Local_alien = 1;
		Assert.Contains ("+ morreu", Play ("click direita_fundo"));
		Assert.Contains ("+ menu_game", Play ("wait 3"));
		NewGame ();
		Assert.Equal (0, ControllerInGame.Meu_local);
	}

	// job 14
	[Fact]
	public void ABetterSurvivalTimeIsSavedAndTheNextTimedLevelIsTimed () {
		PlayerPrefs.SetInt ("iniciarsobre", 1);
		Host.Start ();
		Play ("click sobrevivencia");
		ControllerInGame.Local_alien = 1;
		ControllerInGame.liberar_alien = false;
		Assert.Contains ("timer = \"Tempo 0: 0: 5\"", Play ("wait 5.1"));
		Assert.Contains ("+ morreu", Play ("wait 35"));
		Assert.Matches ("melhor_tempo = \"0: 0: 4[0-3]\"", Play ("wait 3"));
		Assert.Contains ("timer = \"5: 00\"", NewGame ());
	}
}
