/*
 * Handles the right corridor each frame. Door and light flags set by botoes buttons drive the door
 * animation, the energy cost (gasto_direita, luz) and the corridor image shown, and they decide
 * what the creature at locations 1 and 2 does. When the player and the creature are both at the
 * front, a growl or running cue plays and a countdown from ControllerInGame difficulty values ends
 * in a lost life or death unless the door is opened. Opening it drives the creature off after 1 or
 * 2 seconds, while shining the light on it costs a life at once.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class Corredor_direita : MonoBehaviour {

	public Button vt1;
	public Button vt2;
	public Button vt3;
	public static bool liberar=false;
	public static bool liberar_luz;
	public GameObject[] corredor;
	int local;
	public static bool liberar_gerador;
	int corredor_game;
	public static int random;

	public GameObject rosnado;
	float espera;
	float espera2;
	bool segurança=true;
	float corre_alien;
	bool maratona=true;
	public GameObject morreu;
	int tempo;
	public GameObject corre;
	public GameObject pamcada;
	int qualattack;
	public Animator ani;

	public AudioSource sino;



	void Awake () {
		liberar_luz = false;
		liberar=false;
	}
	
	// Update is called once per frame
	void Update () {



		// An open door overrides the light, so the light buttons vt1 and vt2 stay disabled while
		// it is open.
		if (liberar) {
			liberar_luz = false;
		}
		if (liberar_luz || liberar) {
			vt1.interactable = false;
			vt2.interactable = false;
		} else if(!liberar_luz && !liberar) {
			vt1.interactable = true;
			vt2.interactable = true;
		}


		if (liberar) {
			vt3.interactable = false;
		} else {
			vt3.interactable = true;
		}



		if (ControllerInGame.Local_alien == 1 && ControllerInGame.Meu_local == 1) {
			// botoes picks random_direita on arrival: 1 means the running cue and the shorter
			// tempo_corre delay, otherwise the growl and ta_na_porta.
			if (botoes.random_direita == 1) {
				espera += Time.deltaTime;
				if (espera > 1) {
					corre.SetActive (true);
					espera = 0;
				}


				// Not reset while the door stays shut, so the countdown to an attack keeps
				// running; opening the door or a spent life resets it.
				espera2 += Time.deltaTime;
				if (espera2 > ControllerInGame.tempo_corre) {
					if (ControllerInGame.vidaExtra > 0) {
						ControllerInGame.vidaExtra--;
						sino.Play ();
						ControllerInGame.liberar_alien=true;
						espera2 = 0;
					} else {
						ControllerInGame.morreu_sobre = true;
						morreu.SetActive (true);
					}
				}
			} else if (botoes.random_direita == 2 || botoes.random_direita == 3) {
				espera += Time.deltaTime;
				if (espera > 1) {
					rosnado.SetActive (true);
					espera = 0;
				}


				espera2 += Time.deltaTime;
				if (espera2 > ControllerInGame.ta_na_porta) {
					if (ControllerInGame.vidaExtra > 0) {
						ControllerInGame.vidaExtra--;
						sino.Play ();
						ControllerInGame.liberar_alien=true;
						espera2 = 0;
					} else {
						ControllerInGame.morreu_sobre = true;
						morreu.SetActive (true);
					}
				}
			}

		}else if (ControllerInGame.Local_alien == 2 && ControllerInGame.Meu_local == 2) {
			espera += Time.deltaTime;
			if (espera > 1.5) {
				rosnado.SetActive (true);
				espera = 0;
			}

		}

		// An open door costs 2 per second and resets the attack countdown every frame.
		if (liberar && ControllerInGame.Meu_local == 1) {
			ControllerInGame.gasto_direita = 2;
			ani.SetBool ("aberta", true);
			ani.SetBool ("fechada", false);
			espera2 = 0;

			if (ControllerInGame.Local_alien == 1) {
				// tempo is drawn once per retreat, while corre_alien is still zero;
				// Random.Range(1, 3) gives 1 or 2 seconds.
				if (corre_alien == 0) {
					tempo = Random.Range (1, 3);
				}
				corre_alien += Time.deltaTime;
				rosnado.SetActive (false);
				corre.SetActive (false);
				pamcada.SetActive (true);
				if (corre_alien >= tempo) {
					pamcada.SetActive (false);
					ControllerInGame.liberar_alien = true;
					corre_alien = 0;
					print ("saiu");
				}
			} else if (ControllerInGame.Local_alien == 2) {
				if (corre_alien == 0) {
					tempo = Random.Range (1, 3);
				}
				corre_alien += Time.deltaTime;
				rosnado.SetActive (false);
				corre.SetActive (false);
				if (corre_alien >= tempo) {
					pamcada.SetActive (false);
					ControllerInGame.liberar_alien = true;
					corre_alien = 0;
					print ("saiu");
				}
			}
		} else if (!liberar && ControllerInGame.Meu_local == 1) {
			ControllerInGame.gasto_direita = 0;
			maratona = true;
			corre_alien = 0;
			ani.SetBool ("aberta", false);
			ani.SetBool ("fechada", true);
		}
	




		if (liberar_luz && ControllerInGame.Meu_local == 1) {
			if (ControllerInGame.Local_alien != 1) {
				ControllerInGame.luz = 1;
				// random comes from botoes in 0 to 19: 1 shows corredor[2], 2 or 3 show
				// corredor[1], and the other 17 values show corredor[0].
				if(random != 1 && random != 2 && random != 3){
					corredor [0].SetActive (true);
				}else if(random == 2 || random == 3){
					corredor [1].SetActive (true);
					
				}else if(random == 1){
					corredor [2].SetActive (true);
					
				}
			}else if (ControllerInGame.Local_alien == 1) {
				// Lighting the corridor while the creature is in it spends a life or kills the
				// player.
				if (ControllerInGame.vidaExtra > 0) {
					ControllerInGame.vidaExtra--;
					sino.Play ();
					ControllerInGame.liberar_alien=true;
				} else {
					ControllerInGame.morreu_sobre = true;
					morreu.SetActive (true);
				}
			}
		} else if (!liberar_luz && ControllerInGame.Meu_local == 1) {
			ControllerInGame.luz = 0;
			corredor [0].SetActive (false);
			corredor [1].SetActive (false);
			corredor [2].SetActive (false);
		}








		// The back of the corridor has a single lit image, corredor[4].
		if (liberar_luz && ControllerInGame.Meu_local == 2) {
			ControllerInGame.luz = 1;
			if (ControllerInGame.Local_alien != 2) {
				corredor [4].SetActive (true);
			}else if (ControllerInGame.Local_alien == 2) {
				if (ControllerInGame.vidaExtra > 0) {
					ControllerInGame.vidaExtra--;
					sino.Play ();
					ControllerInGame.liberar_alien=true;
				} else {
					ControllerInGame.morreu_sobre = true;
					morreu.SetActive (true);
					
				}
			}
		} else if (!liberar_luz && ControllerInGame.Meu_local == 2) {
			ControllerInGame.luz = 0;
			corredor [4].SetActive (false);
		}




	}
}
