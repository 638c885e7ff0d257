/*
 * Shows a saved time in txt1 and enables sobre, hiding cadeado, only when a stored flag is 1.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class menu_controller : MonoBehaviour
{
	public Text txt1;
	public Button sobre;
	public GameObject cadeado;

	// Use this for initialization
	void Start ()
	{
		// Unset keys read as 0, giving "0: 0: 0".
		int tempohoras = PlayerPrefs.GetInt ("horas2");
		int tempominutos = PlayerPrefs.GetInt ("minutos2");
		int temposegundos = PlayerPrefs.GetInt ("segundos2");

		txt1.text = tempohoras + ": " + tempominutos + ": " + temposegundos;

		// Any other value, including an unset key, keeps sobre locked.
		if (PlayerPrefs.GetInt ("iniciarsobre") == 1) {
			sobre.interactable = true;
			cadeado.SetActive (false);
		} else {
			sobre.interactable = false;
			cadeado.SetActive (true);
		}
	}
	
	// Update is called once per frame
	void Update ()
	{

	}

}
