using UnityEngine;

/// <summary>On limbs and foot sensors: dotyk is true while the object touches something solid.</summary>
public class dotyk_koncatina : MonoBehaviour {

	public bool dotyk;
	int pocet_dotykov;

	void zmen(int o) {
		pocet_dotykov += o;
		if (pocet_dotykov < 0) { pocet_dotykov = 0; }
		dotyk = pocet_dotykov > 0;
	}

	void OnCollisionEnter(Collision c) { zmen(1); }
	void OnCollisionExit(Collision c) { zmen(-1); }
	// a trigger zone (water, camera padding) is no touch; a sensor's trigger on solid ground counts
	void OnTriggerEnter(Collider c) { if (!c.isTrigger) { zmen(1); } }
	void OnTriggerExit(Collider c) { if (!c.isTrigger) { zmen(-1); } }
}
