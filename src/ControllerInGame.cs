/*
 * Runs the per-frame game rules, sharing most state through static fields. At start it reads mode
 * and difficulty from PlayerPrefs and zeroes counters. Each frame it adds up spent energy, shows
 * the bars and any blackout or overload, moves the creature and resolves attacks against the
 * player's location, and drives the small creature, antidote, clocks and level change. botoes,
 * Corredor_direita and boeiro set flags such as Meu_local, liberar_alien, adicionar_energia and
 * gasto_direita for this Update to read, and it clears some of them after one use. Start must run
 * first so the bar limits are scaled; survival mode rewrites difficulty values every frame.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class ControllerInGame : MonoBehaviour {
	public GameObject luz_normal;
	public GameObject luz_blackaut;

	/// <summary>
	/// Multiplier on the ambient cost: 1 normally, 2 while the small creature is active and no
	/// antidote is running.
	/// </summary>
	int gasto_bixin=1;
	int gasto_por_segundo;
	public static int gasto_direita;
	public static int gasto_esquerda;
	public static int luz;
	public static int nivel_jogo;
	int sobre;
	/// <summary>
	/// True in survival mode, which counts time and score upward instead of running a 5-minute
	/// level.
	/// </summary>
	public static bool sobre_ini;
	float pegatimer;
	public static int vidaExtra;

	public AudioSource son_direita;
	public AudioSource son_esquerda;

	int hambiente=1;

	public static bool antidoto;



	public static int local;
	public static int feto;
	/// <summary>
	/// Player location code as set by botoes: 0 middle, 1 and 2 right corridor front and back, 3
	/// and 4 left corridor front and back, 5 generator.
	/// </summary>
	public static int Meu_local;
	/// <summary>
	/// Creature location; 1 to 4 match the corridor codes of Meu_local, and higher values threaten
	/// no door.
	/// </summary>
	public static int Local_alien;
	int random;

	public static bool liberar_alien=true;

	public static bool liberar_bixin;
	public static int random_bixin;
	int porcent_bixin=5;
	public static bool bixin_random=true;



	public static bool gerador1;
	public static bool gerador2;



	public GameObject piscatela;
	bool pisca1;
	bool pisca2;
	float conta;
	public GameObject som_lampada;

	public GameObject morreu;



	float espera_local_nulo;
	int tempo_mostrado=5;

	float conta_dj1;
	bool libera_dj1;

	float conta_dj2;
	bool libera_dj2;

	public Text timer;
	float tempo_jogo;

	public GameObject ob1;
	public GameObject ob2;
	public GameObject ob3;
	public GameObject ob4;
	public GameObject ob5;
	public GameObject ob6;

	float energy;
	public static int placar=500;
	public static int Energia_base;
	/// <summary>
	/// Limits on spent energy for the five bars, each bar being worth 35 units.
	/// </summary>
	int b1=35;
	int b2=35;
	int b3=35;
	int b4=35;
	int b5=35;

	float contador_damorte;
	float espera_local1;
	float espera_local2;
	float espera_local3;
	float espera_local4;
	float ipos4;
	/// <summary>
	/// Attack delay used by Corredor_direita when the running cue is shown, shorter than
	/// ta_na_porta at every difficulty.
	/// </summary>
	public static int tempo_corre;

	int addenergia;
	public static int ta_na_porta;
	int nao_foi_porta;
	int local_nulo;
	int tempo_em_lugarnulo;
	int max_contagem;

	float conta_sobre;
	/// <summary>
	/// Becomes 2 during overload, doubling only the ambient term of gasto_por_segundo.
	/// </summary>
	int valor_sobrecarga=1;
	public static bool sobrecarga;
	public static bool adicionar_energia;
	public Text porcentagem;
	int valor_porcentagem;
	public int ver;
	public GameObject[] fetos;
	float espera_ataque2;
	float espera_ataque4;

	public GameObject Down;
	public AudioSource Up;

	public GameObject Alien_costa;
	public int confirma;

	float contagem_sobrecarga;
	public Button btn1;
	public Button btn2;
	public Button btn3;
	public Button btn4;
	public Button btn5;


	public GameObject shop;
	public GameObject pontos;
	public static int segundos;
	public static int minutos;
	public static int horas;

	public static float conta_antidoto;
	public static int tempoantidoto;

	public AudioSource sino;

	public Text pontos_mostrado;

	public GameObject vida;
	public Text txt_vida;

	public GameObject anti;
	public Text txt_anti;

	public static bool morreu_sobre;


	public GameObject transit1;
	public GameObject transit2;
	public GameObject transit3;


	// Use this for initialization
	void Start () {

		Local_alien = 5;
		horas = 0;
		minutos = 0;
		segundos = 0;
		vidaExtra = 0;



		conta_antidoto = 0;



		valor_porcentagem = 0;
		botoes.conta = 0;
		sobrecarga = false;
		// Level index 0 to 2, written by botoes.Iniciar and by the level change at the end of
		// Update.
		nivel_jogo = PlayerPrefs.GetInt ("nivel");
		// A stored 1 selects survival mode; it is reset to 0 at once, so the next load is in level
		// mode unless the menu sets it again.
		sobre = PlayerPrefs.GetInt("sobre");
		if (sobre == 1) {
			sobre_ini = true;
			PlayerPrefs.SetInt ("sobre", 0);
			shop.SetActive (true);
			pontos.SetActive (true);

		} else {
			sobre_ini = false;

			// Harder levels shorten door waits and roaming pauses and make small-creature spawns
			// more likely; other nivel values keep the field initializers.
			if (nivel_jogo == 0) {
				ta_na_porta = 12;
				nao_foi_porta = 40;
				local_nulo = 7;
				tempo_em_lugarnulo = 25;
				max_contagem = 3;
				porcent_bixin = 15;
				addenergia = 35;
				tempo_corre = 5;

			} else if (nivel_jogo == 1) {
				ta_na_porta = 9;
				nao_foi_porta = 30;
				local_nulo = 7;
				tempo_em_lugarnulo = 20;
				max_contagem = 3;
				porcent_bixin = 10;
				addenergia = 35;
				tempo_corre = 4;

			} else if (nivel_jogo == 2) {
				ta_na_porta = 6;
				nao_foi_porta = 20;
				local_nulo = 7;
				tempo_em_lugarnulo = 5;
				max_contagem = 3;
				porcent_bixin = 5;
				addenergia = 35;
				tempo_corre = 3;

			} 
		}






		placar = 0;

		Energia_base = 0;
		// Scaling gives cumulative limits of 70, 105, 140 and 175.
		b2 = b2 * 2;
		b3 = b3 * 3;
		b4 = b4 * 4;
		b5 = b5 * 5;



		Meu_local = 0;



		gerador1 = false;
		gerador2 = false;

		libera_dj1 = false;
		libera_dj2 = false;
	}




	// Update is called once per frame
	void Update () {




		// Stores the survival time as the best record on a flagged death. Hours are compared
		// first, then minutes, then seconds, so stored 0:12:30 against a current 0:12:45 rewrites
		// only the seconds.
		if (morreu_sobre && sobre_ini) {
			
			int horas_memo = PlayerPrefs.GetInt ("horas2");
			int minutos_memo = PlayerPrefs.GetInt ("minutos2");
			int segundos_memo = PlayerPrefs.GetInt ("segundos2");

			if (horas > horas_memo) {
				PlayerPrefs.SetInt ("horas2", horas);
				PlayerPrefs.SetInt ("minutos2", minutos);
				PlayerPrefs.SetInt ("segundos2", segundos);

			} else if(horas == horas_memo) {
				if(minutos > minutos_memo){
					PlayerPrefs.SetInt ("minutos2", minutos);
					PlayerPrefs.SetInt ("segundos2", segundos);
				}else if (minutos == minutos_memo) {
					if(segundos > segundos_memo){
						PlayerPrefs.SetInt ("segundos2", segundos);
					}
				}

			}


			// Clearing the flag keeps the record from being compared again on the next frame.
			morreu_sobre = false;
		}



		if (tempoantidoto > 0) {
			anti.SetActive (true);
			txt_anti.text = "" + tempoantidoto;
		} else {
			anti.SetActive (false);
		}


		if (vidaExtra > 0) {
			vida.SetActive (true);
			txt_vida.text = "" + vidaExtra;
		} else {
			vida.SetActive (false);
		}


		// A generator run lowers spent energy by addenergia, for example 35, which is one bar;
		// dropping below zero starts an overload further down.
		if (adicionar_energia) {
			Energia_base -= addenergia;
			adicionar_energia = false;
		}


		// Survival ramps difficulty by elapsed seconds: below 310 it matches level 0, below 610
		// level 1, below 910 near level 2 (door wait 7 instead of 6), then the hardest set.
		if (sobre_ini) {
			conta_sobre += Time.deltaTime;
			if (conta_sobre < 310) {
				ta_na_porta = 12;
				nao_foi_porta = 40;
				local_nulo = 7;
				tempo_em_lugarnulo = 25;
				max_contagem = 3;
				porcent_bixin = 15;
				addenergia = 35;
				tempo_corre = 5;
			} else if (conta_sobre < 610) {

				ta_na_porta = 9;
				nao_foi_porta = 30;
				local_nulo = 7;
				tempo_em_lugarnulo = 20;
				max_contagem = 3;
				porcent_bixin = 10;
				addenergia = 35;
				tempo_corre = 4;

			} else if (conta_sobre < 910) {

				ta_na_porta = 7;
				nao_foi_porta = 20;
				local_nulo = 7;
				tempo_em_lugarnulo = 5;
				max_contagem = 3;
				porcent_bixin = 5;
				addenergia = 35;
				tempo_corre = 3;

			} else if (conta_sobre >= 910) {

				ta_na_porta = 4;
				nao_foi_porta = 10;
				local_nulo = 7;
				tempo_em_lugarnulo = 2;
				max_contagem = 3;
				porcent_bixin = 4;
				addenergia = 20;
				tempo_corre = 3;
			}
		}


		// Multiplication binds first, so only the ambient term is doubled; an open right door (2),
		// a light (1) and an active small creature (2) give 2+0+1+2 = 5 units per second.
		gasto_por_segundo = gasto_direita + gasto_esquerda + luz + hambiente * gasto_bixin*valor_sobrecarga;
		// Spent energy grows once per accumulated second; resetting to 0 drops the fractional
		// remainder.
		energy += Time.deltaTime;
		if (energy >= 1) {
			Energia_base += gasto_por_segundo;
			energy = 0;
		}


		// Each bar object hides once spent energy passes its limit, so ob5 goes first at 35 and
		// ob1 last at 175.
		if (Energia_base > b1) {
			ob5.SetActive (false);
		} else {
			ob5.SetActive (true);
		}
		if (Energia_base > b2) {
			ob4.SetActive (false);
		} else {
			ob4.SetActive (true);
		}
		if (Energia_base > b3) {
			ob3.SetActive (false);
		} else {
			ob3.SetActive (true);
		}
		if (Energia_base > b4) {
			ob2.SetActive (false);
		} else {
			ob2.SetActive (true);
		}
		// Past 175 the power is out: door and light buttons are disabled, and after 20 seconds in
		// this state the player dies.
		if (Energia_base > b5) {
			btn1.interactable = false;
			btn2.interactable = false;
			btn3.interactable = false;
			btn4.interactable = false;

			ob1.SetActive (false);
			luz_normal.SetActive (false);
			luz_blackaut.SetActive (true);
			Down.SetActive (true);
			contador_damorte += Time.deltaTime;
			if (contador_damorte > 20) {

				morreu_sobre = true;

				morreu.SetActive (true);
			}
		} else {
			ob1.SetActive (true);
		}

		// Negative spent energy means the generator ran with too much energy left, which sets the
		// overload flag.
		if (Energia_base < 0) {
			ob6.SetActive (true);
			sobrecarga = true;
		} else {
			ob6.SetActive (false);
		}



		porcentagem.text = valor_porcentagem + "%";




		// Once per generator run, the shown percentage is drawn from the band for the run count;
		// integer Random.Range excludes its maximum, so run 1 gives 1 to 8 and run 9 gives 80 to
		// 88.
		if (botoes.libera) {
			if (botoes.conta == 1) {
				valor_porcentagem = Random.Range (1, 9);
			} else if (botoes.conta == 2) {
				valor_porcentagem = Random.Range (10, 19);
			} else if (botoes.conta == 3) {
				valor_porcentagem = Random.Range (20, 29);
			} else if (botoes.conta == 4) {
				valor_porcentagem = Random.Range (30, 39);
			} else if (botoes.conta == 5) {
				valor_porcentagem = Random.Range (40, 49);
			} else if (botoes.conta == 6) {
				valor_porcentagem = Random.Range (50, 59);
			} else if (botoes.conta == 7) {
				valor_porcentagem = Random.Range (60, 69);
			} else if (botoes.conta == 8) {
				valor_porcentagem = Random.Range (70, 79);
			} else if (botoes.conta == 9) {
				valor_porcentagem = Random.Range (80, 89);
			} 

			botoes.libera = false;
		}
		// The run count also advances the fetos stage: runs 4 to 6 show stage 1, runs 7 to 9 show
		// stage 2, and from 10 the player dies while at the middle (0).
		if (botoes.conta >= 4 && botoes.conta < 7) {
			fetos [0].SetActive (false);
			fetos [1].SetActive (true);
		} else if (botoes.conta >= 7 && botoes.conta < 10) {
			fetos [1].SetActive (false);
			fetos [2].SetActive (true);
		} else if (botoes.conta >= 10) {
			if (Meu_local == 0) {
				morreu_sobre = true;
				morreu.SetActive (true);
			}
		}


		// Overload blacks out the lights, disables door and light buttons, caps the credit at -10
		// and doubles the ambient cost for 15 seconds, then restores all of it.
		if (sobrecarga == true) {
			
			Down.SetActive (true);
			luz_normal.SetActive (false);
			luz_blackaut.SetActive (true);
			if (Energia_base < -10) {
				Energia_base = -10;
			}
			valor_sobrecarga = 2;
			contagem_sobrecarga += Time.deltaTime;

			btn1.interactable = false;
			btn2.interactable = false;
			btn3.interactable = false;
			btn4.interactable = false;

			if (contagem_sobrecarga > 15) {
				luz_normal.SetActive (true);
				luz_blackaut.SetActive (false);
				Down.SetActive (false);
				btn1.interactable = true;
				btn2.interactable = true;
				btn3.interactable = true;
				btn4.interactable = true;
				valor_sobrecarga = 1;
				sobrecarga = false;
				contagem_sobrecarga = 0;
			}
		}


		// With the creature at 1, after nao_foi_porta seconds a player away from 1 loses a life or
		// dies; at locations 5 or 6 only Alien_costa is shown and the timer keeps running.
		if (Local_alien == 1) {
			espera_local1 += Time.deltaTime;
			if (espera_local1 >= nao_foi_porta && Meu_local != 1) {
				if (Meu_local != 5 && Meu_local != 6) {
					// Spending a life rings the bell and asks for a new creature location on this
					// same pass.
					if (vidaExtra > 0) {
						vidaExtra--;
						sino.Play ();
						liberar_alien = true;
						espera_local1 = 0;
					} else {
						morreu_sobre = true;
						morreu.SetActive (true);
					}
				} else if (Meu_local == 5 || Meu_local == 6) {
					Alien_costa.SetActive (true);
				}
			}
		} else {
			espera_local1 = 0;
		}




		// With the creature at 2, after 10 seconds it attacks only if the player stays at 2 for 10
		// more seconds; otherwise it moves forward to 1 and that wait begins.
		if (Local_alien == 2) {
			espera_local2 += Time.deltaTime;
			if (espera_local2 >= 10) {
				if (Meu_local == 2) {
					espera_ataque2 += Time.deltaTime;
					if (espera_ataque2 >= 10) {
						if (vidaExtra > 0) {
							vidaExtra--;
							sino.Play ();
							liberar_alien = true;
							espera_ataque2 = 0;
							espera_local2 = 0;
						} else {
							morreu_sobre = true;
							morreu.SetActive (true);
						}
					}
				} else if (Meu_local != 2) {
					espera_ataque2 = 0;
					Local_alien = 1;
					espera_local2 = 0;
				}
			}
		}




		// Same rule as location 1, applied to location 3.
		if (Local_alien == 3) {
			espera_local3 += Time.deltaTime;
			if (espera_local3 >= nao_foi_porta && Meu_local != 3) {
				if (Meu_local != 5 && Meu_local != 6) {
					if (vidaExtra > 0) {
						vidaExtra--;
						sino.Play ();
						liberar_alien = true;
						espera_local3 = 0;
					} else {
						morreu_sobre = true;
						morreu.SetActive (true);
					}
				} else if (Meu_local == 5 || Meu_local == 6) {
					Alien_costa.SetActive (true);
				}
			}
		} else {
			espera_local3 = 0;
		}




		// Same rule as location 2, moving forward to location 3 when the player is away.
		if (Local_alien == 4) {
			espera_local4 += Time.deltaTime;
			if (espera_local4 >= 10) {
				if (Meu_local == 4) {
					espera_ataque4 += Time.deltaTime;
					if (espera_ataque4 >= 10) {
						if (vidaExtra > 0) {
							vidaExtra--;
							sino.Play ();
							liberar_alien = true;
							espera_ataque4 = 0;
							espera_local4 = 0;
						} else {
							morreu_sobre = true;
							morreu.SetActive (true);
						}
					}
				} else if (Meu_local != 4) {
					espera_ataque4 = 0;
					Local_alien = 3;
					espera_local4 = 0;
				}
			}
		}


		// Both modes share tempo_jogo: survival turns each second into a point and a clock tick,
		// while level mode uses it as a 60-second minute.
		tempo_jogo += Time.deltaTime;
		if (sobre_ini) {
			timer.text = "Tempo " + horas + ": " + minutos + ": " + segundos;

			pontos_mostrado.text = "" + placar;

			if (tempo_jogo >= 1) {
				placar++;
				segundos++;


				tempo_jogo = 0;
			}

			if (segundos > 59) {
				segundos = 0;
				minutos++;
			}
			if (minutos > 59) {
				minutos = 0;
				horas++;
			}

		} else if (!sobre_ini) {
			// Level mode shows whole minutes left, counting down from 5; reaching 0 triggers the
			// level change at the end of Update.
			timer.text = "" + tempo_mostrado + ": 00";

			if (tempo_jogo >= 60) {
				tempo_jogo = 0;
				tempo_mostrado--;
			}
		}





		// A breaker stays on for botoes.tempo_dj1 seconds (30 to 39), then trips with a sound;
		// botoes.gerador needs both breakers on at once.
		if (gerador1) {
			conta_dj1 += Time.deltaTime;
			if (conta_dj1 >= botoes.tempo_dj1) {
				son_esquerda.Play ();
				conta_dj1 = 0;
				gerador1 = false;

			}
		}

		// Same for the other breaker, whose time is 30 to 49 seconds.
		if (gerador2) {
			conta_dj2 += Time.deltaTime;
			if (conta_dj2 >= botoes.tempo_dj2) {
				son_direita.Play ();
				conta_dj2 = 0;
				gerador2 = false;

			}
		}






		// With local_nulo 7, Random.Range(1, 7) gives a location from 1 to 6.
		if (liberar_alien) {
			Local_alien = Random.Range (1, local_nulo);
			liberar_alien = false;
		}


		// At these locations the creature threatens no door; after tempo_em_lugarnulo seconds it
		// is placed again.
		if (Local_alien == 5 || Local_alien == 6 || Local_alien == 7) {
			espera_local_nulo += Time.deltaTime;
			if (espera_local_nulo >= tempo_em_lugarnulo) {
				liberar_alien = true;
				espera_local_nulo = 0;
			} 
		}

		if (Local_alien == 1) {
			float contador_almalunga = 0;
			if(Meu_local != 1){
				contador_almalunga += Time.deltaTime;
				if (contador_almalunga >= 20) {
					if (vidaExtra > 0) {
						vidaExtra--;
						sino.Play ();
						liberar_alien = true;
					} else {
						morreu_sobre = true;
						morreu.SetActive (true);
					}
				}

			}else{
				contador_almalunga = 0;
			}
		}
		if (Local_alien == 3) {
		float	contador_almalunga2 = 0;
			if(Meu_local != 3){
				contador_almalunga2 += Time.deltaTime;
				if (contador_almalunga2 >= 20) {
					if (vidaExtra > 0) {
						vidaExtra--;
						sino.Play ();
						liberar_alien = true;
					} else {
						morreu_sobre = true;
						morreu.SetActive (true);
					}
				}

			}else{
				contador_almalunga2 = 0;
			}

		}


		// Flicker cycle while the small creature is active: one frame shows piscatela and sets
		// pisca2, then it stays hidden for 0.9 seconds until pisca2 clears and the flash repeats.
		if (pisca1 && pisca2) {
			som_lampada.SetActive (true);
			piscatela.SetActive (false);
			conta += Time.deltaTime;
			if (conta > 0.9) {
				pisca2 = false;
				conta = 0;
			}
		} else if (pisca1 && !pisca2) {
			piscatela.SetActive (true);
			pisca2 = true;
		}







































		// A roll happens only when bixin_random is set; with porcent_bixin 15 the value is 1 to
		// 14, so the creature appears with a chance of 1 in 14.
		if (bixin_random) {
			random_bixin = Random.Range (1, porcent_bixin);
			bixin_random = false;
		}





		// An active small creature has no timeout here; boeiro clears liberar_bixin and requests a
		// new roll when its light is turned on. With the antidote it is suppressed and rolled
		// again every 20 seconds.
		if (random_bixin == 1) {
			if (!antidoto) {
				pisca1 = true;
				liberar_bixin = true;
				gasto_bixin = 2;

			} else if (antidoto) {
				pisca1 = false;
				gasto_bixin = 1;
				pegatimer += Time.deltaTime;
				if (pegatimer > 20) {
					bixin_random = true;
					pegatimer = 0;
				}
			}

		} else {
			// With no spawn, a new roll happens every 20 seconds.
			som_lampada.SetActive (false);
			pisca1 = false;
			gasto_bixin = 1;
			pegatimer += Time.deltaTime;
			if (pegatimer > 20) {
				bixin_random = true;
				pegatimer = 0;
			}
		}







		// The antidote counts tempoantidoto down once per second and switches itself off at zero.
		if (antidoto) {
			conta_antidoto += Time.deltaTime;
			if (conta_antidoto >= 1) {
				tempoantidoto -= 1;
				conta_antidoto = 0;
			}
			if (tempoantidoto <= 0) {
				antidoto = false;
			}
		} else {
			conta_antidoto = 0;
		}





		// Finishing the 5 minutes saves the next level, or sets "iniciarsobre" after level 2, and
		// shows the matching transition; this repeats every frame while the count stays at 0.
		if (tempo_mostrado == 0) {
			if (nivel_jogo == 0) {
				PlayerPrefs.SetInt ("nivel", 1);
				transit1.SetActive(true);
			} else if (nivel_jogo == 1) {
				PlayerPrefs.SetInt ("nivel", 2);
				transit2.SetActive(true);
			} else if (nivel_jogo == 2) {
				PlayerPrefs.SetInt ("iniciarsobre", 1);
				transit3.SetActive(true);
			} 
		}



	}
}
