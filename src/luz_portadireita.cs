/*
 * Holds Corredor_direita.liberar_luz true only while the mouse is pressed on this object.
 */
using UnityEngine;

public class luz_portadireita : MonoBehaviour {
	
	void OnMouseDown(){
		print ("HUE");
		Corredor_direita.liberar_luz = true;
	}
	void OnMouseUp(){
		Corredor_direita.liberar_luz = false;
	}
}
