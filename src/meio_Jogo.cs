/*
 * Shows fetos element 0 at start, then moves to element 1 and then 2 as ControllerInGame.feto
 * reaches 1 and 2.
 */
using UnityEngine;

public class meio_Jogo : MonoBehaviour {

	public GameObject[] fetos;

	void Start(){
		fetos [0].SetActive (true);
	}

	void Update () {
		if(ControllerInGame.feto == 1){
			fetos [0].SetActive (false);
			fetos [1].SetActive (true);
		}if(ControllerInGame.feto == 2){
			fetos [1].SetActive (false);
			fetos [2].SetActive (true);
		}
	
	}
}
