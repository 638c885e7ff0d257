/*
 * Plays whole levels with Survive, checking the timer text, the saved PlayerPrefs keys and what
 * the menu shows after the reload. Levels are entered from the menu: novo_jogo or continuar for
 * timed ones, and sobrevivencia once iniciarsobre is saved. Game's constructor empties
 * PlayerPrefs, so nivel reads 0 unless a test saves it first.
 */
using System;
using UnityEngine;
using Xunit;

public class LevelTests : Game {
	// Plays on with the player kept alive and the load kept low.
	static string Survive (double seconds) {
		ControllerInGame.vidaExtra = 999;
		string shown = "";
		for (; seconds > 0; seconds -= 30) {
			ControllerInGame.Energia_base = 0;
			shown += Play (FormattableString.Invariant ($"wait {Math.Min (seconds, 30)}"));
		}
		return shown;
	}

	[Fact]
	public void ATimedLevelCountsDownThenSavesTheNextLevelAndReloads () {
		NewGame ();
		Assert.Equal ("5: 00", Text ("timer"));
		Assert.Contains ("timer = \"4: 00\"", Survive (60.5));
		// Brings the time played to 60.5 + 180 = 240.5 s, with one minute left.
		Survive (180);
		Assert.Equal ("1: 00", Text ("timer"));
		// The 59.6 s more end the five minutes: transit1 shows, jogo_game hides and nivel 1 is
		// saved.
		string end = Survive (59.6);
		Assert.Contains ("+ transit1", end);
		Assert.Contains ("- jogo_game", end);
		Assert.Equal (1, PlayerPrefs.GetInt ("nivel"));
		Play ("wait 2.8");
		// The reload comes 3 s after the end.
		Assert.Contains ("+ menu_game", Play ("wait 0.2"));
	}

	[Fact]
	public void WinningLevel2UnlocksSurvivalAfterAnEightSecondTransit () {
		PlayerPrefs.SetInt ("nivel", 2);
		Play ("click continuar");
		// Level 2's door wait is 6.
		Assert.Equal (6, ControllerInGame.ta_na_porta);
		Assert.Contains ("+ transit3", Survive (300.1));
		Assert.Equal (1, PlayerPrefs.GetInt ("iniciarsobre"));
		// This transit lasts 8 s: no menu at 7.8 s, then the menu at 8.0 s.
		Assert.DoesNotContain ("+ menu_game", Play ("wait 7.8"));
		string menu = Play ("wait 0.2");
		Assert.DoesNotContain ("sobrevivencia locked", menu);
		Assert.DoesNotContain ("+ cadeado", menu);
	}

	[Fact]
	public void AReloadStartsAtTheMiddleRoomWithNoOverload () {
		NewGame ();
		Play ("click direita_frente");
		ControllerInGame.Energia_base = -5;
		ControllerInGame.Local_alien = 1;
		// With Energia_base at -5 and the creature at door 1, walking to the far end kills; the
		// reload then restores place 0 and the normal light.
		Assert.Contains ("+ morreu", Play ("click direita_fundo"));
		Assert.Contains ("+ menu_game", Play ("wait 3"));
		NewGame ();
		Assert.Equal (0, ControllerInGame.Meu_local);
		Assert.True (Shown ("luz_normal") && !Shown ("luz_blackaut"));
	}

	[Fact]
	public void SurvivalCountsUpSavesABetterTimeAndTheNextTimedLevelIsTimed () {
		Assert.Contains ("+ shop", NewGame ("sobrevivencia"));
		ControllerInGame.Local_alien = 1;
		string counted = Play ("wait 5.1");
		// Survival counts up as "Tempo h: m: s" and scores a point a second here, giving 5 after
		// 5.1 s.
		Assert.Contains ("timer = \"Tempo 0: 0: 5\"", counted);
		Assert.Contains ("pontos_mostrado = \"5\"", counted);
		Assert.Contains ("+ morreu", Play ("wait 35"));
		// Death comes within the next 35 s, so the saved best reads 40 to 43 s.
		Assert.Matches ("melhor_tempo = \"0: 0: 4[0-3]\"", Play ("wait 3"));
		Assert.Contains ("timer = \"5: 00\"", NewGame ());
	}

	[Fact]
	public void AWorseSurvivalTimeIsNotSaved () {
		foreach (string best in new[] { "minutos2", "horas2" }) {
			PlayerPrefs.DeleteAll ();
			PlayerPrefs.SetInt (best, 1);
			NewGame ("sobrevivencia");
			ControllerInGame.Local_alien = 1;
			// A stored best of one minute or one hour beats this 43.5 s run, so no seconds are
			// saved.
			Play ("wait 43.5");
			Assert.Equal (0, PlayerPrefs.GetInt ("segundos2"));
		}
	}

	[Fact]
	public void SurvivalWaitsShortenAt310610And910Seconds () {
		NewGame ("sobrevivencia");
		Survive (309);
		// The door waits at 309, 311, 611 and 911 s are 12, 9, 7 and 4.
		Assert.Equal (12, ControllerInGame.ta_na_porta);
		Survive (2);
		Assert.Equal (9, ControllerInGame.ta_na_porta);
		Survive (300);
		Assert.Equal (7, ControllerInGame.ta_na_porta);
		Survive (300);
		Assert.Equal (4, ControllerInGame.ta_na_porta);
		Play ("wait 1", "click disjuntor_esquerdo", "click disjuntor_direito");
		ControllerInGame.Energia_base = 100;
		Play ("click gerador");
		// After 911 s, a gerador click from 100 leaves 80 or 81.
		Assert.InRange (ControllerInGame.Energia_base, 80, 81);
	}

	[Fact]
	public void ThePurchasesSpendPointsForTheirEffectsAndTheBoxShowsItsPrize () {
		NewGame ("sobrevivencia");
		ControllerInGame.placar = 100000;
		ControllerInGame.Energia_base = 200;
		Assert.Contains ("descricao = \"Recupera três barras de energia\"", Play ("hover tres_energia"));
		Assert.Contains ("♪ cash", Play ("click tres_energia"));
		Play ("click uma_energia");
		Assert.InRange (ControllerInGame.Energia_base, 55, 56);
		Play ("click min_jogo");
		Assert.Equal (1, ControllerInGame.minutos);
		botoes.conta = 5;
		Play ("click retur_alien");
		Assert.Equal (4, botoes.conta);
		Play ("click cinto_inceticida", "click dois_inceticida");
		Assert.InRange (ControllerInGame.tempoantidoto, 419, 420);
		Play ("click vida_extra");
		Assert.Equal (1, ControllerInGame.vidaExtra);
		Assert.Matches ("premio = \"Won: ", Play ("click caixa_surpresa"));
		// The eight prices sum to 1530 (170 + 60 + 230 + 70 + 180 + 80 + 500 + 240); the range
		// allows one point more.
		Assert.InRange (ControllerInGame.placar, 100000 - 1530, 100000 - 1529);
		Play ("wait 1.9");
		// The prize text clears about 2 s after the box is bought.
		Assert.Contains ("premio = \"\"", Play ("wait 0.2"));
	}

	[Theory]
	[InlineData ("tres_energia", 170)]
	[InlineData ("uma_energia", 60)]
	[InlineData ("min_jogo", 230)]
	[InlineData ("retur_alien", 70)]
	[InlineData ("cinto_inceticida", 180)]
	[InlineData ("dois_inceticida", 80)]
	[InlineData ("vida_extra", 500)]
	[InlineData ("caixa_surpresa", 240)]
	public void APurchaseNeedsItsPriceInPoints (string item, int price) {
		NewGame ("sobrevivencia");
		// One point short gives no cash sound, and the exact price buys.
		ControllerInGame.placar = price - 1;
		Assert.DoesNotContain ("♪ cash", Play ("click " + item));
		ControllerInGame.placar = price;
		Assert.Contains ("♪ cash", Play ("click " + item));
	}
}
