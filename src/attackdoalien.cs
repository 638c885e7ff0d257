using UnityEngine;
using System.Collections;

public class attackdoalien : MonoBehaviour {

	public GameObject gameover;
	// Use this for initialization
	void Awake () {
		// After the attack plays for three seconds the game scene is reloaded.
		StartCoroutine ("over");
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	IEnumerator over(){
		yield return new WaitForSeconds (3);
		Application.LoadLevel ("LAB v2");
	}
}
