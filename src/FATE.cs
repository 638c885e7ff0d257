/*
 * Faity hides this object one second later through a coroutine.
 */
using UnityEngine;
using System.Collections;

public class FATE : MonoBehaviour {

	public void Faity () {
		StartCoroutine (esconder ());
	}

	IEnumerator esconder(){

		yield return new WaitForSeconds (1f);
		gameObject.SetActive (false);

	}
}
