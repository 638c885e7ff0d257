/*
 * Checks the power rules during play: the Energia_base load, the five bars ob1 to ob5, blackouts,
 * generator pulls with two breakers, the small creature, the vent light and insecticide. Each test
 * starts a new game, sets ControllerInGame statics or random fields directly, and advances time
 * with "wait" to read the effect of the per-second tick.
 */
using Xunit;

public class PowerTests : Game {
	[Fact]
	public void TheLoadGrowsEachSecondAndPast175ABlackoutLocksAndKills () {
		NewGame ();
		Play ("click direita_frente", "press porta_direita");
		ControllerInGame.Energia_base = 0;
		Play ("wait 1.02");
		// With the right door held closed, one tick raises the load from 0 to 3.
		Assert.Equal (3, ControllerInGame.Energia_base);
		Play ("release porta_direita");
		// The value 176 is one past the 175 limit.
		ControllerInGame.Energia_base = 176;
		string blackout = Play ("wait 0.02");
		Assert.Contains ("- ob1", blackout);
		Assert.Contains ("+ luz_blackaut", blackout);
		Assert.Contains ("disjuntor_direito locked", blackout);
		DiesAfter (19.9, 0.2);
	}

	[Fact]
	public void EachBarGoesOutOnlyPastItsThreshold () {
		NewGame ();
		string[] bars = { "ob5", "ob4", "ob3", "ob2", "ob1" };
		for (int i = 0; i < bars.Length; i++) {
			// Bar i shows at exactly 35*(i+1) and goes out at one more, so ob5 turns off at 36 and
			// ob1 at 176.
			ControllerInGame.Energia_base = 35 * (i + 1);
			Play ("wait 0.02");
			Assert.True (Shown (bars [i]));
			ControllerInGame.Energia_base = 35 * (i + 1) + 1;
			Play ("wait 0.02");
			Assert.False (Shown (bars [i]));
		}
	}

	[Fact]
	public void EveryOverloadBlacksOutAndLocksFor15Seconds () {
		NewGame ();
		for (int i = 0; i < 2; i++) {
			// A negative load counts as an overload.
			ControllerInGame.Energia_base = -5;
			Assert.Contains ("porta_direita locked", Play ("wait 1.02"));
			Assert.True (Shown ("luz_blackaut") && Shown ("Down") && !Shown ("luz_normal"));
			// One tick moves the load from -5 to -3.
			Assert.Equal (-3, ControllerInGame.Energia_base);
			// The lock lasts from 14.92 to 15.12 seconds, and the loop checks that it happens
			// again.
			Play ("wait 13.9");
			Assert.Contains ("porta_direita unlocked", Play ("wait 0.2"));
			Assert.True (Shown ("luz_normal") && !Shown ("luz_blackaut"));
		}
	}

	[Fact]
	public void APullNeedsBothBreakersAndEachBreakerResetsWithItsOwnSound () {
		NewGame ();
		// A pull at the very start produces no output, and a pull one second later fails until
		// both breakers are set.
		Assert.Equal ("", Play ("click gerador"));
		Assert.Contains ("♪ falha", Play ("wait 1", "click gerador"));
		Play ("click disjuntor_esquerdo", "click disjuntor_direito");
		ControllerInGame.Energia_base = 100;
		Assert.Contains ("♪ Up", Play ("click gerador"));
		// A pull at 100 drops the load to 65 or 66.
		Assert.InRange (ControllerInGame.Energia_base, 65, 66);
		Assert.Matches ("porcentagem = \"[1-8]%\"", Play ("wait 0.02"));
		// Within 50 seconds each breaker resets and plays its own sound.
		string resets = Play ("wait 50");
		Assert.Contains ("♪ son_esquerda", resets);
		Assert.Contains ("♪ son_direita", resets);
	}

	[Fact]
	public void InAnOverloadAPullOnlyFailsAndASetBreakerIgnoresClicks () {
		NewGame ();
		Play ("wait 1", "click disjuntor_esquerdo", "click disjuntor_direito");
		// Clicking a breaker that is already set plays no breaker sound.
		Assert.DoesNotContain ("♪ dijuntor", Play ("click disjuntor_direito"));
		ControllerInGame.Energia_base = -5;
		Play ("wait 0.1");
		string pull = Play ("click gerador");
		Assert.Contains ("♪ falha", pull);
		Assert.DoesNotContain ("♪ Up", pull);
		Assert.Equal (0, botoes.conta);
	}

	[Fact]
	public void TheSmallCreatureDoublesTheBaseAndFlickersUntilTheVentLightCatchesIt () {
		NewGame ();
		// Forcing random_bixin to 1 releases the creature, so a tick from 0 adds 2 instead of the
		// 1 seen with insecticide below.
		ControllerInGame.random_bixin = 1;
		ControllerInGame.Energia_base = 0;
		Assert.Contains ("+ som_lampada", Play ("wait 1.02"));
		Assert.Equal (2, ControllerInGame.Energia_base);
		Assert.True (ControllerInGame.liberar_bixin);
		Play ("press luz_boeiro");
		Assert.False (ControllerInGame.liberar_bixin);
		Assert.True (Shown ("bixin") || Shown ("bonus"));
		Play ("release luz_boeiro");
		Assert.False (Shown ("bixin") || Shown ("bonus"));
	}

	[Fact]
	public void TheVentLightShowsTheVentAndOnA4ABonus () {
		NewGame ();
		Assert.Contains ("+ boeiro_vista", Play ("press luz_boeiro"));
		// A vent roll of 4 gives the bonus instead of the creature and clears liberar_bixin.
		boeiro.random = 4;
		ControllerInGame.liberar_bixin = true;
		Assert.Contains ("+ bonus", Play ("wait 0.02"));
		Assert.False (Shown ("bixin"));
		Assert.False (ControllerInGame.liberar_bixin);
	}

	[Fact]
	public void InsecticideKeepsTheSmallCreatureAwayWhileItsSecondsCountDown () {
		NewGame ();
		ControllerInGame.random_bixin = 1;
		ControllerInGame.antidoto = true;
		// Two seconds of insecticide count down by one per tick, keeping liberar_bixin false until
		// they run out.
		ControllerInGame.tempoantidoto = 2;
		ControllerInGame.Energia_base = 0;
		Assert.Contains ("txt_anti = \"1\"", Play ("wait 1.1"));
		Assert.Equal (1, ControllerInGame.Energia_base);
		Assert.False (ControllerInGame.liberar_bixin);
		Assert.Contains ("- anti", Play ("wait 1.1"));
		Assert.True (ControllerInGame.liberar_bixin);
	}
}
