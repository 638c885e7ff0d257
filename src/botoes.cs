/*
 * Button handlers for the menu and the game. They set the player's location code in
 * ControllerInGame, pick random values for the corridor scripts and boeiro, toggle door and light
 * flags, run the generator and write PlayerPrefs keys that ControllerInGame reads at start. The
 * last handlers only put item descriptions into msg.
 */
using UnityEngine;
using UnityEngine.UI;

public class botoes : MonoBehaviour {



public Text msg;
public  Button vt1;
public  Button vt2;
	public  Button vt3;
	public  Button vt4;
	public  Button vt5;
	public GameObject menu_game;
	public GameObject jogo_game;
	public AudioSource dijuntor;
	public Button porcent;
	public GameObject porcent2;
	public AudioSource audi;

	public static int tempo_dj1 = 0;
	public static int tempo_dj2 = 0;

	public GameObject morreu;


	public static int random_direita;
	public static int random_esquerda;

	/// <summary>
	/// Generator runs in this game; ControllerInGame zeroes it at start and maps it to the shown
	/// percentage and the creature stage.
	/// </summary>
	public static int conta=0;

	/// <summary>
	/// Set on each generator run and cleared by ControllerInGame once it has drawn a new
	/// percentage.
	/// </summary>
	public static bool libera;

	public AudioSource Up;




	public void IrGerador(){
		ControllerInGame.Meu_local = 5;
	}


	public void meio(){
		ControllerInGame.Meu_local = 0;

	}


	/// <summary>
	/// random_direita is 1 or 2, chosen on arrival, and selects the cue and delay Corredor_direita
	/// uses.
	/// </summary>
	public  void corredor_direito_frente (){
		random_direita = Random.Range (1, 3);
		ControllerInGame.Meu_local = 1;

	}



	/// <summary>
	/// Going to the back while the creature is at the front location kills the player at once.
	/// </summary>
	public void corredor_direito_fundo(){
		if (ControllerInGame.Local_alien == 1) {
			morreu.SetActive (true);
		} else {
			ControllerInGame.Meu_local = 2;
		}

	}



	public void corredor_esquerdo_frente (){
		random_esquerda = Random.Range (1, 3);
		ControllerInGame.Meu_local = 3;

	}

	public void corredor_esquerdo_fundo (){
		if (ControllerInGame.Local_alien == 3) {
			morreu.SetActive (true);
		} else {
			ControllerInGame.Meu_local = 4;
		}



	}


	/// <summary>
	/// A run succeeds only with both breakers on and no overload; it lowers spent energy through
	/// adicionar_energia and counts toward conta, otherwise a failure sound plays.
	/// </summary>
	public void gerador(){

		if (ControllerInGame.gerador1 && ControllerInGame.gerador2 && !ControllerInGame.sobrecarga) {
			Up.Play ();


			libera = true;





			conta++;
			ControllerInGame.adicionar_energia = true;
		}

		else {
			audi.Play ();
		}
	}

	public void gerador_direita(){
		
		if (!ControllerInGame.gerador2) {
			// The right breaker stays on for 30 to 49 seconds and the left for 30 to 39, both
			// timed in ControllerInGame.
			tempo_dj2 = Random.Range (30, 50);

			dijuntor.Play ();
			ControllerInGame.gerador2 = true;
		}
	}

	public void gerador_esquerdo(){
		
		if (!ControllerInGame.gerador1) {
			tempo_dj1 = Random.Range (30, 40);

			dijuntor.Play ();
			ControllerInGame.gerador1 = true;
		}



	}



	public void sair(){
		Application.Quit ();


	}



	/// <summary>
	/// ControllerInGame reads this key in its Start, enters survival mode and clears the key.
	/// </summary>
	public void IniSobre(){
		PlayerPrefs.SetInt ("sobre", 1);
		jogo_game.SetActive (true);
		menu_game.SetActive (false);






	}

	public void Iniciar() {
		PlayerPrefs.SetInt ("nivel", 0);
		jogo_game.SetActive (true);
		menu_game.SetActive (false);


	}



	public void continuar() {
		// Continue opens the game only when a level beyond the first has been saved.
		if (PlayerPrefs.GetInt ("nivel") > 0) {
			jogo_game.SetActive (true);
			menu_game.SetActive (false);

		}


	}



	public void button_direita(){


		Corredor_direita.liberar = true;
	}

	public void button_direitaF(){

	Corredor_direita.liberar = false;



	}

	public void button_direita_luz(){
		Corredor_direita.random = Random.Range (0, 20);
		Corredor_direita.liberar_luz = true;
	}

	public void button_direita_apagar(){
		Corredor_direita.liberar_luz = false;

	}



	public void button_esquerdo(){


		novo_corredor_esquerdo.liberar = true;
	}


	public void button_esquerdoF(){
		novo_corredor_esquerdo.liberar = false;
	}
	public void button_esquerdo_luz() {

		novo_corredor_esquerdo.random = Random.Range (0, 20);
		novo_corredor_esquerdo.liberar_luz = true;
	}

	public void button_esquerdo_apagar() {
		novo_corredor_esquerdo.liberar_luz = false;
	}







	public void boeiro_luz() {

		boeiro.random = Random.Range (2, 5);
		boeiro.liberar_luz = true;

	}

	public void boeiro_apagar() {
		boeiro.liberar_luz = false;
	}




	public void tres_energia(){
		msg.text = "Recupera três barras de energia";
	}
	public void uma_energia(){
		msg.text = "Recupera uma barra de energia";
	}

	public void min_jogo(){
		msg.text = "Acrescenta um minuto no tempo sobrevivido";
	}

	public void retur_alien(){
		msg.text = "Atrasa um estágio de evolução da criatura";
	}

	public void cinto_inceticida(){
		msg.text = "Afasta a pequena criatura por cinco minutos";
	}

	public void dois_inceticida(){
		msg.text = "Afasta a pequena criatura por dois minutos";
	}

	public void vida_extra(){
		msg.text = "Concede uma vida extra (não funciona contra a criatura do tonel)";
	}

	public void caixa_surpresa(){
		msg.text = "Adquire um item aleatorio";
	}


}
