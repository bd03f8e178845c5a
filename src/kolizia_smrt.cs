using UnityEngine;

/// <summary>A limb hitting this object kills the hero (and the rider, for the vehicles).</summary>
public class kolizia_smrt : MonoBehaviour {

	void OnCollisionEnter(Collision collision) {
		if (collision.gameObject.tag != "koncatina") { return; }
		GameObject panko = GameObject.Find("ragdoll_panko");
		flip_controller_skript fc = panko.GetComponent<flip_controller_skript>();
		fc.mrtvy = true;
		panko.GetComponent<move_controller_script>().mrtvy = true;
		fc.odpadni();
	}
}
