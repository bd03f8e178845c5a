using UnityEngine;

/// <summary>On limbs and foot sensors: dotyk is true while the object touches something.</summary>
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
	void OnTriggerEnter(Collider c) { zmen(1); }
	void OnTriggerExit(Collider c) { zmen(-1); }
}
