/*
 * Times the intro sequence from Start, then stops counting once the card is shown.
 */
using UnityEngine;

public class intro : MonoBehaviour {

	bool libera;
	float tempo;
	public float lenght;
	public GameObject ima1;
	public GameObject carta1;
	public GameObject camera;
	public GameObject camera2;
	public GameObject fundomusica;

	void Start () {
		libera = true;
	}

	void Update () {
		if(libera){
			tempo += Time.deltaTime;
			// At 38 seconds the cameras swap, at 40 the music starts, and at 43 the card shows and
			// the timer stops.
			if(tempo >= 38){
				camera.SetActive(false);
				camera2.SetActive(true);
				if(tempo >= 40){
					fundomusica.SetActive(true);	
					if(tempo >= 43){
						carta1.SetActive(true);
						tempo = 0;
						libera = false;
					}
				}
			}
		}
	}
}
