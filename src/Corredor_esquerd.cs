/*
 * On right mouse down in location 3, with the alien elsewhere, shows one of three corridor views
 * picked by a random draw, and hides all three on release. In location 2, holding the button swaps
 * element 5 for element 6, and releasing swaps them back.
 */
using UnityEngine;
using System;
public class Corredor_esquerd : MonoBehaviour {

	public GameObject[] corredor_esquerdo;
	private int local;
	private int corredor_game;
	public static bool liberar_gerador2 = false;
	private int random;
	
	void Awake () {

	}


	void Update () {
		if(Input.GetKeyDown (KeyCode.Mouse1) && ControllerInGame.Meu_local == 3){
			if(ControllerInGame.Local_alien != 3){
				// Integer Range excludes its upper bound, so random is 0 to 19: a value of 1 shows
				// element 2, 2 or 3 show element 1, and the other 16 values show element 0.
				random = UnityEngine.Random.Range(0, 20);
				if(random != 1 && random != 2 && random != 3){
					corredor_esquerdo[0].SetActive(true);
				}else if(random == 2 || random == 3){
					corredor_esquerdo[1].SetActive(true);
				}else if(random == 1){
					corredor_esquerdo[2].SetActive(true);
				}
				
			}else {
				//fica parado
			}
		}else if(Input.GetKeyUp (KeyCode.Mouse1) && ControllerInGame.Meu_local == 3){
			corredor_esquerdo[0].SetActive(false);
			corredor_esquerdo[1].SetActive(false);
			corredor_esquerdo[2].SetActive(false);
		}if(Input.GetKeyDown (KeyCode.Mouse1) && ControllerInGame.Meu_local == 2){
			corredor_esquerdo[5].SetActive(false);
			corredor_esquerdo[6].SetActive(true);
		}else if(Input.GetKeyUp (KeyCode.Mouse1) && ControllerInGame.Meu_local == 2){
			corredor_esquerdo[5].SetActive(true);
			corredor_esquerdo[6].SetActive(false);
		}

	}


}
