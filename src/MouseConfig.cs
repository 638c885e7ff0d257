using UnityEngine;

public class MouseConfig : MonoBehaviour {

	private Camera camera;

	// Use this for initialization
	void Start () {
		camera = GetComponent<Camera> ();
	}
	
	// Update is called once per frame
	void Update () {
		Vector3 pos = camera.ScreenToWorldPoint(Input.mousePosition);
		// Only x follows the mouse, kept within -1 to 1.
		pos.z = transform.position.z;
		pos.y = transform.position.y;
		pos.x = Mathf.Clamp (pos.x, -1.0f, 1.0f);
		// Each frame closes a deltaTime share of the remaining gap.
		transform.position = Vector3.Lerp (transform.position, pos, Time.deltaTime);
	}
}
