// Builds scene "LAB v2" in code, as ../shared/scene.md lays it out: the objects, their scripts, the
// scripts' filled fields and the player's events bound to their handlers, as Unity's scene file did.
using System;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

public static class Lab {
	/// <summary>
	/// New objects from Make go under this object, or become roots when it is null. Because
	/// activeInHierarchy climbs the parents, a hidden group hides everything made under it.
	/// </summary>
	static GameObject parent;

	/// <summary>
	/// An object meant to be hidden is made active and then switched off. Engine.Wake returns at
	/// once while Engine.Load is building, so no Awake runs here; all behaviours wake together
	/// after the build.
	/// </summary>
	static GameObject Make (string name, bool shown = true) {
		GameObject o = new GameObject (name);
		o.transform.SetParent (parent?.transform);
		o.SetActive (shown);
		return o;
	}

	/// <summary>
	/// Label and Sound each make a separate object of the given name. A sound's object name is what
	/// Host prints after "♪".
	/// </summary>
	static Text Label (string name) => Make (name).AddComponent<Text> ();

	static AudioSource Sound (string name) => Make (name).AddComponent<AudioSource> ();

	/// <summary>
	/// Only click and press handlers depend on the Button being interactable; Host.Command decides
	/// this.
	/// </summary>
	static Button Push (string name, string kind, Action handler) {
		Button b = Make (name).AddComponent<Button> ();
		Host.On (b.gameObject, kind, handler);
		return b;
	}

	/// <summary>
	/// Binds both ends of a hold on one object: the press handler and the release handler.
	/// </summary>
	static Button Hold (string name, Action press, Action release) {
		Button b = Push (name, "press", press);
		Host.On (b.gameObject, "release", release);
		return b;
	}

	/// <summary>
	/// Makes objects name0 to name(count-1), of which only the one at index shown starts shown; the
	/// default -1 hides them all. Row("espiar", 7, 5) gives espiar0 to espiar6 with espiar5 shown.
	/// </summary>
	static GameObject[] Row (string name, int count, int shown = -1) {
		return Enumerable.Range (0, count).Select (i => Make (name + i, i == shown)).ToArray ();
	}

	public static void Build () {
		// Build runs on each Engine.Load, reloads included, so the handlers bound to the previous
		// scene's objects are dropped here.
		Host.handlers.Clear ();
		// parent is static and still points into the last scene after a reload; without this reset
		// the first objects would be made under that scene's object.
		parent = null;
		GameObject camera = Make ("camera");
		GameObject camera2 = Make ("camera2", false);
		camera2.AddComponent<Camera> ();
		camera2.AddComponent<MouseConfig> ();
		GameObject fundomusica = Make ("fundomusica", false);
		GameObject carta1 = Make ("carta1", false);
		// A click goes to the FATE behaviour's Faity method. carta1 starts hidden, so Find can't
		// reach it until something shows it.
		Host.On (carta1, "click", carta1.AddComponent<FATE> ().Faity);
		intro intro = Make ("intro").AddComponent<intro> ();
		intro.camera = camera;
		intro.camera2 = camera2;
		intro.fundomusica = fundomusica;
		intro.carta1 = carta1;
		botoes botoes = Make ("botoes").AddComponent<botoes> ();
		GameObject menu_game = Make ("menu_game");
		menu_controller menu = menu_game.AddComponent<menu_controller> ();
		GameObject jogo_game = Make ("jogo_game", false);
		ControllerInGame jogo = jogo_game.AddComponent<ControllerInGame> ();
		Corredor_direita direita = jogo_game.AddComponent<Corredor_direita> ();
		novo_corredor_esquerdo esquerda = jogo_game.AddComponent<novo_corredor_esquerdo> ();
		Corredor_esquerd espiar = jogo_game.AddComponent<Corredor_esquerd> ();
		boeiro boeiro = jogo_game.AddComponent<boeiro> ();
		meio_Jogo meio = jogo_game.AddComponent<meio_Jogo> ();
		GameObject morreu = Make ("morreu", false);
		morreu.AddComponent<attackdoalien> ();
		// The same morreu object goes to four scripts, and further down to each transit as sobre.
		jogo.morreu = direita.morreu = esquerda.morreu = botoes.morreu = morreu;
		botoes.menu_game = menu_game;
		botoes.jogo_game = jogo_game;
		// Makes transit1, transit2 and transit3, all hidden, in that array order, so jogo.transit1
		// is the object named "transit1".
		transit[] transits = new[] { 1, 2, 3 }.Select (i => Make ("transit" + i, false).AddComponent<transit> ()).ToArray ();
		foreach (transit t in transits) {
			t.jogo = jogo_game;
			t.sobre = morreu;
		}
		jogo.transit1 = transits [0].gameObject;
		jogo.transit2 = transits [1].gameObject;
		jogo.transit3 = transits [2].gameObject;

		// These are the menu's children, shown while menu_game is.
		parent = menu_game;
		menu.txt1 = Label ("melhor_tempo");
		menu.cadeado = Make ("cadeado");
		Push ("novo_jogo", "click", botoes.Iniciar);
		Push ("continuar", "click", botoes.continuar);
		menu.sobre = Push ("sobrevivencia", "click", botoes.IniSobre);
		Push ("sair", "click", botoes.sair);
		Make ("sair_jogo").AddComponent<botaosairJ> ();

		// jogo_game starts hidden, so everything under it stays unfindable until it is shown, even
		// objects made shown.
		parent = jogo_game;
		GameObject hud = Make ("hud");
		foreach (transit t in transits)
			t.hud = hud;
		parent = hud;
		jogo.timer = Label ("timer");
		jogo.porcentagem = Label ("porcentagem");
		jogo.ob1 = Make ("ob1");
		jogo.ob2 = Make ("ob2");
		jogo.ob3 = Make ("ob3");
		jogo.ob4 = Make ("ob4");
		jogo.ob5 = Make ("ob5");
		jogo.ob6 = Make ("ob6", false);
		// Stores vida in jogo and at once makes it the parent of txt_vida.
		parent = jogo.vida = Make ("vida", false);
		jogo.txt_vida = Label ("txt_vida");
		// This reset is needed so that anti below is made under hud rather than under vida; the
		// next line then makes anti the parent for txt_anti.
		parent = hud;
		parent = jogo.anti = Make ("anti", false);
		jogo.txt_anti = Label ("txt_anti");
		parent = jogo_game;
		parent = jogo.pontos = Make ("pontos", false);
		jogo.pontos_mostrado = Label ("pontos_mostrado");
		parent = jogo_game;
		parent = jogo.shop = Make ("shop", false);
		btnLoja loja = jogo.shop.AddComponent<btnLoja> ();
		botoes.msg = Label ("descricao");
		loja.texto = Label ("premio");
		// items and buys pair by index. Clicking items[i] calls the btnLoja method named buys[i],
		// and hovering it calls the botoes method named items[i]. Delegate.CreateDelegate binds a
		// named instance method and throws if none fits Action.
		string[] items = { "tres_energia", "uma_energia", "min_jogo", "retur_alien", "cinto_inceticida", "dois_inceticida", "vida_extra", "caixa_surpresa" };
		string[] buys = { "Tresenergia", "umaenergia", "addhora", "voltaalien", "antidotocinco", "antidotodois", "vida_extra", "random" };
		for (int i = 0; i < items.Length; i++) {
			Button item = Push (items [i], "click", (Action)Delegate.CreateDelegate (typeof (Action), loja, buys [i]));
			Host.On (item.gameObject, "hover", (Action)Delegate.CreateDelegate (typeof (Action), botoes, items [i]));
		}

		parent = jogo_game;
		jogo.luz_normal = Make ("luz_normal");
		jogo.luz_blackaut = Make ("luz_blackaut", false);
		jogo.Down = Make ("Down", false);
		jogo.piscatela = Make ("piscatela", false);
		jogo.som_lampada = Make ("som_lampada", false);
		jogo.Alien_costa = Make ("Alien_costa", false);
		jogo.Alien_costa.AddComponent<attackdoalien> ();
		jogo.fetos = meio.fetos = Row ("feto", 3);
		jogo.son_direita = Sound ("son_direita");
		jogo.son_esquerda = Sound ("son_esquerda");
		jogo.sino = direita.sino = esquerda.sino = Sound ("sino");
		jogo.Up = botoes.Up = Sound ("Up");
		botoes.dijuntor = Sound ("dijuntor");
		botoes.audi = Sound ("falha");
		loja.cash = Sound ("cash");

		// These are the walking buttons; meio, meio_direita and meio_esquerda all call
		// botoes.meio.
		Push ("meio", "click", botoes.meio);
		Push ("gerador_sala", "click", botoes.IrGerador);
		Push ("direita_frente", "click", botoes.corredor_direito_frente);
		Push ("esquerda_frente", "click", botoes.corredor_esquerdo_frente);
		// vt1 and vt2 hand each corridor script its own buttons; the tests see these printed as
		// locked and unlocked.
		direita.vt2 = Push ("direita_fundo", "click", botoes.corredor_direito_fundo);
		esquerda.vt2 = Push ("esquerda_fundo", "click", botoes.corredor_esquerdo_fundo);
		direita.vt1 = Push ("meio_direita", "click", botoes.meio);
		esquerda.vt1 = Push ("meio_esquerda", "click", botoes.meio);

		// The door is held: press and release call separate botoes methods. The Animator added to
		// the door makes Host print its bools as "porta_direita name=value".
		jogo.btn1 = Hold ("porta_direita", botoes.button_direita, botoes.button_direitaF);
		direita.ani = jogo.btn1.gameObject.AddComponent<Animator> ();
		direita.vt3 = Hold ("luz_direita", botoes.button_direita_luz, botoes.button_direita_apagar);
		direita.corredor = Row ("direita_vista", 5);
		direita.rosnado = Make ("rosnado_direita", false);
		direita.corre = Make ("corre_direita", false);
		direita.pamcada = Make ("pamcada_direita", false);
		Make ("lampada_direita").AddComponent<luz_portadireita> ();

		jogo.btn2 = Hold ("porta_esquerda", botoes.button_esquerdo, botoes.button_esquerdoF);
		esquerda.ani = jogo.btn2.gameObject.AddComponent<Animator> ();
		esquerda.vt3 = Hold ("luz_esquerda", botoes.button_esquerdo_luz, botoes.button_esquerdo_apagar);
		esquerda.corredor_esquerdo = Row ("esquerda_vista", 4);
		esquerda.rosnado = Make ("rosnado_esquerda", false);
		esquerda.corre = Make ("corre_esquerda", false);
		esquerda.pamcada = Make ("pamcada_esquerda", false);

		// Makes seven views, with espiar5 shown from the start.
		espiar.corredor_esquerdo = Row ("espiar", 7, 5);

		boeiro.vt1 = Hold ("luz_boeiro", botoes.boeiro_luz, botoes.boeiro_apagar);
		boeiro.bixin = Make ("bixin", false);
		boeiro.luz = Make ("boeiro_vista", false);
		boeiro.bonus = Make ("bonus", false);

		// btn3 and btn4 give the controller the two disjuntor buttons. botoes.porcent is the
		// gerador button, which porcentAutoD on porcent2 also receives as porc.
		jogo.btn3 = Push ("disjuntor_direito", "click", botoes.gerador_direita);
		jogo.btn4 = Push ("disjuntor_esquerdo", "click", botoes.gerador_esquerdo);
		botoes.porcent = Push ("gerador", "click", botoes.gerador);
		botoes.porcent2 = Make ("porcent2");
		botoes.porcent2.AddComponent<porcentAutoD> ().porc = botoes.porcent;
	}
}
