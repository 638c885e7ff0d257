using Xunit;

public class StartTests : Game {
	[Fact]
	public void MenuListsThenNewGameRunsTheClockAndTheDoor () {
		Assert.Contains ("+ novo_jogo\n", screen);
		Assert.Equal ("", Play ("click continuar"));
		Assert.Contains ("+ jogo_game\n", Play ("click novo_jogo"));
		ControllerInGame.vidaExtra = 99;
		Assert.Contains ("timer = \"4: 00\"", Play ("wait 61"));
		Play ("click direita_frente");
		Assert.Contains ("porta_direita aberta=True", Play ("press porta_direita"));
		Assert.Contains ("porta_direita aberta=False", Play ("release porta_direita"));
	}
}
