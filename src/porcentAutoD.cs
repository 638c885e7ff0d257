/*
 * Disables the porc button for one second after start, then re-enables it and deactivates this
 * object.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;
public class porcentAutoD : MonoBehaviour {

	public Button porc;

	void Start(){
		porc.interactable = false;
		StartCoroutine ("Off");
	}

	IEnumerator Off(){
		yield return new WaitForSeconds (1);
		porc.interactable = true;
		gameObject.SetActive (false);


	}
}
