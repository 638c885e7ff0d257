/*
 * Shows the small creature while ControllerInGame flags it; turning the light on ends that spawn
 * and asks for a new roll.
 */
using UnityEngine;
using UnityEngine.UI;

public class boeiro : MonoBehaviour {
	public Button vt1;
	public static bool liberar_luz=false;
	public GameObject bixin;
	public GameObject luz;
	public GameObject bonus;
	public static int random;


	void Start () {
		liberar_luz = false;
	}
	
	// Update is called once per frame
	void Update () {
	
		if (ControllerInGame.liberar_bixin) {
			bixin.SetActive (true);
		}




		if (liberar_luz) {
			vt1.interactable = false;
			if (ControllerInGame.liberar_bixin) {
				// botoes sets random from 2 to 4, so one light in three shows the bonus instead.
				if (random != 4) {
					bixin.SetActive (true);
					ControllerInGame.bixin_random = true;
					ControllerInGame.liberar_bixin=false;

				} else if (random == 4) {
					bixin.SetActive (false);
					bonus.SetActive (true);
					ControllerInGame.bixin_random = true;
					ControllerInGame.liberar_bixin=false;
				}

			} else {
				luz.SetActive (true);
			}

		} else if(!liberar_luz) {
			vt1.interactable = true;
			luz.SetActive (false);
			bixin.SetActive (false);
			bonus.SetActive (false);
		}
	}
}
