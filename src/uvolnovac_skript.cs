using UnityEngine;
using TMPro;

public class uvolnovac_skript : MonoBehaviour {
	flip_controller_skript fc;
	Rigidbody rb;

	// Use this for initialization
	void Start () {
		fc = GameObject.Find ("ragdoll_panko").GetComponent<flip_controller_skript> ();
		rb = GetComponent<Rigidbody> ();
	}
	
	// Update is called once per frame
	void Update () {
		// Releases the body from kinematic the first frame the player's poloha equals 3; it is
		// never made kinematic again here.
		if (fc.poloha == 3 && rb.isKinematic) {
			rb.isKinematic = false;
		}
	}
}
