using UnityEngine;

/// <summary>On ragdoll_panko in vehicle levels and with the walking hero.</summary>
public class move_controller_script : MonoBehaviour {

	// the step sound on the head's gramec
	const string zvuk_kroku = "krok01";

	public bool odpadni;
	public bool mrtvy;
	bool odpadnuty;

	/// <summary>Once thrown off, the hero falls as flip_controller_skript.odpadni() does, where that is on this object.</summary>
	void Update () {
		if (odpadni && !odpadnuty) {
			odpadnuty = true;
			flip_controller_skript fc = GetComponent<flip_controller_skript>();
			if (fc != null) { fc.odpadni(); }
		}
	}

	public void zahraj_zvuk_kroku() {
		transform.Find("head/gramec").GetComponent<PlaySound>().zahraj_shot(zvuk_kroku);
	}
}
