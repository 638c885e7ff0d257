using Xunit;

public class CorridorTests : Game {
	// job 7
	[Fact]
	public void RightClickLooksAtDoor3UntilLetGoAndSwapsTheViewsAtFarEnd2 () {
		NewGame ();
		Play ("click esquerda_frente", "keydown Mouse1");
		Assert.True (Shown ("espiar0") || Shown ("espiar1") || Shown ("espiar2"));
		Play ("keyup Mouse1");
		Assert.False (Shown ("espiar0") || Shown ("espiar1") || Shown ("espiar2"));
		Play ("click meio_esquerda", "click direita_fundo", "keydown Mouse1");
		Assert.True (Shown ("espiar6") && !Shown ("espiar5"));
		Play ("keyup Mouse1");
		Assert.True (Shown ("espiar5") && !Shown ("espiar6"));
	}
}
