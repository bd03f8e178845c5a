/*
 * Moves a joint-driven body between two target heights chosen by faza, with 1 for poloha1 and 2
 * for poloha2. It plays a stop sound once per phase change when it hits a zastavovac_vytahu
 * collider.
 */
using TMPro;
using UnityEngine;

public class vytah_skript : MonoBehaviour {
	public float poloha1 = 5;
	public float poloha2 = -5;
	public int faza;
	int faza_zaloha;
	ConfigurableJoint joint;
	bool buchnutie_dorazu_mozne;

	// Use this for initialization
	void Start () {
		joint = GetComponent<ConfigurableJoint> ();
	}
	
	void FixedUpdate () {
		// Any change of faza re-arms the stop sound, so it can play again only after the next
		// phase switch.
		if (faza_zaloha != faza) {
			buchnutie_dorazu_mozne = true;
		}
		faza_zaloha = faza;

		if (faza == 1) {
			joint.targetPosition = new Vector3 (0, poloha1, 0);
			joint.connectedBody = null;
		}
		if (faza == 2) {
			joint.targetPosition = new Vector3 (0, poloha2, 0);
			joint.connectedBody = null;
		}
	}

	void OnCollisionEnter(Collision collision) {
		foreach (ContactPoint contact in collision.contacts) {
			if (contact.otherCollider.name.IndexOf ("zastavovac_vytahu") > -1 && buchnutie_dorazu_mozne) {
				buchnutie_dorazu_mozne = false;
				transform.Find ("gramec").GetComponent<PlaySound> ().zahraj_shot ("elevator_stop");
			}
		}
	}
}
