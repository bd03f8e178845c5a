/*
 * Drives a rolling body: its engine sound rises in pitch with speed. Entering a trigger whose name
 * contains rychlost_valec sets its torque from that trigger's first value.
 */
using UnityEngine;
using System;
using TMPro;

public class valec_skript : MonoBehaviour {
	PlaySound ps;
	Rigidbody rb;
	AudioSource audi;
    void Start(){
		if (transform.Find ("gramec/motor01") != null) {
			ps = transform.Find ("gramec").GetComponent<PlaySound> ();
			rb = GetComponent<Rigidbody> ();
			audi = ps.transform.Find ("motor01").GetComponent<AudioSource> ();
		}
    }
	void Update(){
		if(audi != null){
			// Speed 0 maps to pitch 1, and 10 or more maps to 1.5, since InverseLerp clamps; at
			// speed 5, t is 0.5 and the pitch is 1.25.
			float t = Mathf.InverseLerp(0,10,rb.velocity.magnitude);
			audi.pitch = Mathf.Lerp (1,1.5f, t);
		}
	}
	void OnTriggerEnter (Collider other){
		if (other.name.IndexOf ("rychlost_valec") > -1) {
			GetComponent<ConstantForce> ().torque = Vector3.forward * other.GetComponent<hodnota_skript> ().hodnoty [0];
			if (other.GetComponent<hodnota_skript> ().hodnoty [0] == 0) {
				GetComponent<Rigidbody> ().maxAngularVelocity = 0;
				if (GetComponent<kolizia_smrt> () != null) {
					Destroy (GetComponent<kolizia_smrt> ());
				}
			}
		}
	}
}
