using UnityEngine;

/// <summary>
/// On the head: the same stretch check as napatie_bike's, on the head's HingeJoint. Past the limit
/// the head tears off the body.
/// </summary>
public class napatie_skript : MonoBehaviour {

	// stretch times 1000 past which the neck tears
	const float limit_napatia = 3000;

	public bool mimo_tela;
	HingeJoint klb;
	Rigidbody rb;
	float vzd_povod;

	void Start () {
		klb = GetComponent<HingeJoint>();
		rb = GetComponent<Rigidbody>();
	}

	void FixedUpdate () {
		if (klb == null || klb.connectedBody == null) { return; }
		float vzd = Vector3.Distance(klb.connectedBody.position, rb.position);
		if (vzd_povod == 0) {
			vzd_povod = vzd;
			return;
		}
		float napatie = (int)Mathf.Abs(vzd / vzd_povod * 1000);
		if (napatie > limit_napatia) {
			Destroy(klb);
			klb = null;
			mimo_tela = true;
			flip_controller_skript fc = transform.parent.GetComponent<flip_controller_skript>();
			if (fc != null) {
				fc.zahraj_kost();
				fc.zahraj_blood();
			}
		}
	}
}
