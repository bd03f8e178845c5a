/*
 * Adds Buoyancy to any rigidbody that enters the trigger without one. When the entering collider
 * is tagged koncatina, it also enables the colliders of three named scene objects.
 */
using UnityEngine;
using TMPro;

public class voda_skript : MonoBehaviour {

	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}

	private void OnTriggerEnter(Collider collider){
		if (collider.GetComponent<Rigidbody> () != null && collider.GetComponent<Buoyancy> () == null) {
			Buoyancy b = collider.gameObject.AddComponent (typeof(Buoyancy)) as Buoyancy;
			if (collider.tag == "koncatina") {
				GameObject.Find ("ragdoll_panko").GetComponent<Collider> ().enabled = true;
				GameObject.Find ("back_foot_r").GetComponent<Collider> ().enabled = true;
				GameObject.Find ("front_foot_r").GetComponent<Collider> ().enabled = true;
			}
		}
	}
}
