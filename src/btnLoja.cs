/*
 * Shop button handlers that spend ControllerInGame.placar. Each one buys only if the balance
 * covers the price, then changes shared static game state and plays the cash sound. A purchase
 * that fails the check does nothing. random charges for a prize draw, shows the prize text, and
 * starts textinho to clear it.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;
using System;

public class btnLoja : MonoBehaviour {

	public AudioSource cash; // som do cash-register
	public Text texto; //texto que ira ser exibido em caso de sorteio.

	public void Tresenergia(){
		if(ControllerInGame.placar >= 170){
			ControllerInGame.Energia_base -= 110;//reduzindo a energia gasta com geradores.
			ControllerInGame.placar -= 170; //gastando os pontos;
			cash.Play ();
		}
	}

	public void umaenergia(){
		if(ControllerInGame.placar >= 60){
			ControllerInGame.Energia_base -= 35;//reduzindo a energia gasta com geradores.
			ControllerInGame.placar -= 60; //gastando os pontos;
			cash.Play ();
		}
	}

	public void addhora(){
		if(ControllerInGame.placar >= 230){
			ControllerInGame.minutos++;
			ControllerInGame.placar -= 230; //gastando os pontos;
			cash.Play ();
		}
	}

	public void voltaalien(){
		if(ControllerInGame.placar >= 70){
			// conta is only lowered while it is nonzero.
			if(botoes.conta != 0){
				botoes.conta--;
			}
			ControllerInGame.placar -= 70; //gastando os pontos;
			cash.Play ();
		}
	}

	public void antidotocinco(){
		// While random_bixin is 1, no insecticide can be bought.
		if(ControllerInGame.placar >= 180 && ControllerInGame.random_bixin != 1){
			ControllerInGame.antidoto = true;
			ControllerInGame.tempoantidoto += 300;
			ControllerInGame.placar -= 180;
			cash.Play ();
		}
	}
	
	public void antidotodois(){
		if(ControllerInGame.placar >= 80 && ControllerInGame.random_bixin != 1){
			ControllerInGame.antidoto = true;
			ControllerInGame.tempoantidoto += 120;
			ControllerInGame.placar -= 80;
			cash.Play ();
		}
	}
	public void vida_extra(){
		if(ControllerInGame.placar >= 500){
			ControllerInGame.vidaExtra ++;
			ControllerInGame.placar -= 500;
			cash.Play ();
		}
	}
	public void random(){
		if(ControllerInGame.placar >= 240){
			ControllerInGame.placar -= 240;
			cash.Play ();
			// The integer Range gives 1 to 99, so the last branch matches only 99. Out of 99
			// values the odds are 40, 20, 20, 10, 8 and 1.
			int x = UnityEngine.Random.Range(1, 100);
			if(x >= 1 && x <= 40){
				ControllerInGame.Energia_base -= 45;//reduzindo a energia gasta com geradores.;
				texto.text = "Won: 1x Energy";
				StartCoroutine ("textinho");
			}
			else if(x >= 41 && x <= 60){
				botoes.conta --;
				texto.text = "Won: Delay Evolution";
				StartCoroutine ("textinho");
			}
			else if(x >= 61 && x <= 80){
				ControllerInGame.antidoto = true;
				ControllerInGame.tempoantidoto += 120;
				texto.text = "Won: Insecticide 2 Minutes";
				StartCoroutine ("textinho");
			}
			else if(x >= 81 && x <= 90){
				ControllerInGame.Energia_base -= 135;//reduzindo a energia gasta com geradores.;
				texto.text = "Won: 3x Energy";
				StartCoroutine ("textinho");
			}
			else if(x >= 91 && x <= 98){
				ControllerInGame.antidoto = true;
				ControllerInGame.tempoantidoto += 300;
				texto.text = "Won: Insecticide 5 Minutes";
				StartCoroutine ("textinho");
			}
			else if(x >= 99 && x <= 100){
				ControllerInGame.vidaExtra ++;
				texto.text = "Won: Extra Life";
				StartCoroutine ("textinho");
			}
		}
	}
	/// <summary>
	/// Blanks the prize text two seconds after it is shown.
	/// </summary>
	IEnumerator textinho(){
		yield return new WaitForSeconds (2);
		texto.text = string.Empty;
	}
}
