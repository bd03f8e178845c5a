using UnityEngine;

/// <summary>A limb hitting this object kills the hero.</summary>
public class kolizia_smrt : MonoBehaviour {

	void OnCollisionEnter(Collision collision) {
		if (collision.gameObject.tag != "koncatina") { return; }
		flip_controller_skript fc = GameObject.Find("ragdoll_panko").GetComponent<flip_controller_skript>();
		fc.mrtvy = true;
		fc.odpadni();
	}
}
