/*
 * Holds an object kinematic until ragdoll_panko comes within min_vzd of it. Then, after pauza
 * seconds, it releases the object with a set velocity and can optionally play elevator sounds.
 */
using UnityEngine;

public class vrhac_skript : MonoBehaviour {
	Rigidbody rb;
	public Vector2 vektor_rychlosti_vrhnutia = Vector2.zero;
	Transform panko;
	public float min_vzd = 5;
	public float pauza;
	bool predmet_vrhnuty;
	public bool zvuk_elevator;
	PlaySound ps;
	float prodleva;


	// Use this for initialization
	void Start () {
		rb = GetComponent<Rigidbody> ();
		rb.isKinematic = true;
		panko = GameObject.Find ("ragdoll_panko").transform;
		if (zvuk_elevator) {
			ps = transform.Find ("gramec").GetComponent<PlaySound> ();
		}
	}

	void FixedUpdate(){
		// Distance is measured in the XY plane only, and predmet_vrhnuty makes sure the release is
		// scheduled just once.
		if (Vector2.Distance(panko.position,transform.position)< min_vzd && !predmet_vrhnuty) {
			predmet_vrhnuty = true;
			LeanTween.delayedCall (pauza, () => {
				rb.isKinematic = false;
				rb.velocity = vektor_rychlosti_vrhnutia;
				print ("predmet_vrhnuty = true");
				//zvuk elevator
				if(zvuk_elevator){
					ps.zahraj ("elevator_start");
					LeanTween.delayedCall (0.5f, () => {
						ps.zahraj ("elevator_loop");
					});
				}
			});
		}
		//zvuk elevator
		if (zvuk_elevator) {
			prodleva += Time.deltaTime;
			// Every half second, the loop volume is set to 0 when the Z spin is below 1 radian per
			// second, and to 0.8 otherwise.
			if (prodleva > 0.5f) {
				prodleva = 0;
				if (Mathf.Abs (rb.angularVelocity.z) < 1) {
					ps.hlasitost ("elevator_loop", 0);
				} else {
					ps.hlasitost ("elevator_loop", 0.8f);
				}
			}
		} 
	}
}
