using UnityEngine;
using UnityEngine.UI;

public class novo_corredor_esquerdo : MonoBehaviour {
	private bool porta = true; // interruptor da porta para que possa ser testado outro script independente de uma porta aberta em sua determinada sala
	public static bool liberar = false;
	public static bool liberar_luz;
	public Button vt1;
	public Button vt2;
	public Button vt3;
	public GameObject pamcada;
	public GameObject corre;
	private float espera2;
	public GameObject[] corredor_esquerdo;
	private int local;
	public static bool liberar_gerador2;
	private int corredor_game;
	public static int random;
	public Animator ani;
	private float espera;
	public GameObject rosnado;
	public GameObject morreu;
	private float corre_alien;
	private int tempo;
	public AudioSource sino;
	
	void Awake () {
		liberar_luz = false;
		liberar = false;
	}
	

	void Update () {
		//gerencia o uso das luzes, caso a porta esteja fechada, caso o alien esteja a caminho, ou o usuario ja esteja usando a luz
		//esse processo é o mesmo para a luz do meio, caso a luz também estaja sendo usada pelo sistema;
	if(liberar){
			liberar_luz = false;
		}
	// Light and door buttons are locked while either is in use; vt3 locks only while the door is
	// open.
	if(liberar_luz || liberar){
			vt1.interactable = false;
			vt2.interactable = false;
	}else if(liberar_luz == false && liberar == false){
			vt1.interactable = true;
			vt2.interactable = true;

		}
	if(liberar){
			vt3.interactable = false;
	}else {
			vt3.interactable = true;
		}
	//O processo que segue gerencia a espera da reação da luz, tempo de espera da porta antes de abrir completamente, e o tempo que o jogador 
	//demora para fechar a portada depois do alien bater.
	if (ControllerInGame.Local_alien == 3 && ControllerInGame.Meu_local == 3) {
			// Value 1 runs the corre cue and uses tempo_corre as the limit; 2 or 3 run
			// the growl and use ta_na_porta.
			if(botoes.random_esquerda == 1){
				espera += Time.deltaTime;
				// The cue object is reactivated every second while the creature waits.
				if (espera > 1f) {
					corre.SetActive(true);
					espera = 0f;
				}
				espera2 += Time.deltaTime;
				if(espera2 > ControllerInGame.tempo_corre){
					// An extra life is spent instead of dying and the creature is sent on.
					if(ControllerInGame.vidaExtra > 0){
						ControllerInGame.vidaExtra--;
						sino.Play ();
						ControllerInGame.liberar_alien = true;
						espera2 = 0f;
					}else{
					ControllerInGame.morreu_sobre = true;
					morreu.SetActive(true);
					}
				}
			}else if(botoes.random_esquerda == 2 || botoes.random_esquerda == 3){
				espera += Time.deltaTime;
				if (espera > 1f) {
					rosnado.SetActive(true);
					espera = 0f;
				}
				espera2 += Time.deltaTime;
				if(espera2 > ControllerInGame.ta_na_porta){
					if(ControllerInGame.vidaExtra > 0){
						ControllerInGame.vidaExtra--;
						sino.Play ();
						ControllerInGame.liberar_alien = true;
						espera2 = 0f;
					}else{
					ControllerInGame.morreu_sobre = true;
					morreu.SetActive(true);
					}
				}
			}
			
		}else if (ControllerInGame.Local_alien == 4 && ControllerInGame.Meu_local == 4) {
			espera += Time.deltaTime;
			if (espera > 1.5) {
				rosnado.SetActive(true);
				espera = 0f;
			}
		}

		if(liberar && ControllerInGame.Meu_local == 3){ 	//a porta abriu completanmente , liberar é a resposta de se a porta "terminou" de abrir ou não.
			ControllerInGame.gasto_esquerda = 2; // valor adicional ao gasto dos geradores na sala central (local 1)
			ani.SetBool("aberta", true); // inicia a animação dos botões, na verdade valor por objeto.
			ani.SetBool("fechada", false);//desabilita o valor da animação.
			// Kept at zero while the door is open, so the door-wait limit only runs while it is
			// closed.
			espera2 = 0f; // inicia o temporizador da porta pois abriu completamente.
			if(ControllerInGame.Local_alien == 3){ //verifica se o alien está nessa sala(local 3)
				// Integer Range(1,3) yields 1 or 2 seconds, drawn once as corre_alien starts.
				if(corre_alien == 0f){
					tempo = UnityEngine.Random.Range(1,3);//sorteia um tempo que o alien "demora" para passar, do jogador fechar a porta depois de bater.
				}
				corre_alien += Time.deltaTime;
				rosnado.SetActive(false);
				corre.SetActive(false);
				pamcada.SetActive(true);
				// After the wait the creature moves on and the timer restarts.
				if(corre_alien >= tempo){
					pamcada.SetActive(false);
					ControllerInGame.liberar_alien = true;//depois que o tempo chega na metade da porta, o alien se locomove para frente completamente.
					corre_alien = 0f;
					print ("saiu");
				}
			}else if(ControllerInGame.Local_alien == 4){ // verifica se o alien esta no corredor de baixo (local 4)
				if(corre_alien == 0f){
					tempo = UnityEngine.Random.Range(1,3);//sorteia um tempo que o alien "demora" para passar, do jogador fechar a porta depois de bater.
				}
				corre_alien += Time.deltaTime;
				rosnado.SetActive(false);
				corre.SetActive(false);
				if(corre_alien >= tempo){
					pamcada.SetActive(false);
					ControllerInGame.liberar_alien = true;//depois que o tempo chega na metade da porta, o alien se locomove para frente completamente.
					corre_alien = 0f;
					print ("saiu");
				}
			}
		}else if(!liberar && ControllerInGame.Meu_local == 3){ // verifica se a porta LARGA o botão, e mata os valores de acordo com o ciclo da mesma.
			// Closing the door removes the extra generator cost and resets the pass timer.
			ControllerInGame.gasto_esquerda = 0;
			corre_alien = 0f;
			ani.SetBool("aberta", false);
			ani.SetBool("fechada", true);
		}



		if(liberar_luz && ControllerInGame.Meu_local == 3){ //Verifica se a luz da central foi ativada.(liberar_luz)
			ControllerInGame.luz = 1;	//palavra chave que ativa outros script, para identificar se foi ativa ou não
			// Uses the static random, which this script only reads, to pick the view.
			if(ControllerInGame.Local_alien != 3){ // verifica se o alien esta no setor certo para ser visivel dentro da quantidade de luz disponivel
				if(random != 1 && random != 2 && random != 3){ // verifica a parte do sorteio que foi realizado para cada sala, ou falta de alien.
					corredor_esquerdo[0].SetActive(true);
				}else if(random == 2 || random == 3){
					corredor_esquerdo[1].SetActive(true);
				}else if(random == 1){
					corredor_esquerdo[2].SetActive(true);
				}
				
			}else if(ControllerInGame.Local_alien == 3){ //caso a luz esteja ligada, e o alien esteja na sala central
				if(ControllerInGame.vidaExtra > 0){
					ControllerInGame.vidaExtra--;
					sino.Play ();
					ControllerInGame.liberar_alien = true;
				}else{
				ControllerInGame.morreu_sobre = true;
				morreu.SetActive(true);
				}
			}
		}else if(!liberar_luz && ControllerInGame.Meu_local == 3){ // verifica se a luz está desativada, e reseta os resutados de visibilidade
			// All three views are hidden so a stale one does not stay up when the light goes off.
			ControllerInGame.luz = 0;
			corredor_esquerdo[0].SetActive(false);
			corredor_esquerdo[1].SetActive(false);
			corredor_esquerdo[2].SetActive(false);
		}
		// "mesmo processo, ou algo muito similar do script ja explicado em cima";

		if(liberar_luz && ControllerInGame.Meu_local == 4){
			ControllerInGame.luz = 1;
			if(ControllerInGame.Local_alien != 4){
				corredor_esquerdo[3].SetActive(true);
			}else if(ControllerInGame.Local_alien == 4){
				if(ControllerInGame.vidaExtra > 0){
					ControllerInGame.vidaExtra--;
					sino.Play ();
					ControllerInGame.liberar_alien = true;
				}else{
				ControllerInGame.morreu_sobre = true;
				morreu.SetActive(true);
				}
			}
		}else if(!liberar_luz && ControllerInGame.Meu_local == 4){
			ControllerInGame.luz = 0;
			corredor_esquerdo[3].SetActive(false);
		}

	}


}
