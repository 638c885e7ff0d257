/*
 * Hides jogo, hud and sobre, then loads the LAB v2 scene after a delay that depends on nivel_jogo.
 */
using UnityEngine;
using System.Collections;

public class transit : MonoBehaviour {
	public GameObject jogo;
	public GameObject sobre;
	public GameObject hud;

	void Awake(){
		jogo.SetActive (false);
		hud.SetActive (false);
		sobre.SetActive (false);
		// When nivel_jogo is 2 the wait is 8 seconds, and for any other value it is 3.
		if(ControllerInGame.nivel_jogo != 2){
			StartCoroutine("tranN");
		}else if(ControllerInGame.nivel_jogo == 2){
			StartCoroutine("tranF");
		}
	}

	IEnumerator tranN(){//responsavel pelo tempo de espera da imagem de transição
		yield return new WaitForSeconds (3);
		// Loading by name replaces the current scene.
		Application.LoadLevel ("LAB v2");
	}
	IEnumerator tranF(){
		yield return new WaitForSeconds (8);
		Application.LoadLevel ("LAB v2");
	}
}
