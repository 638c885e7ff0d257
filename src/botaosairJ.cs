/*
 * Quits the application when this object is clicked.
 */
using UnityEngine;

public class botaosairJ : MonoBehaviour {

	void OnMouseDown(){
		Application.Quit ();
	}
}
