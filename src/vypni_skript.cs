using UnityEngine;
using TMPro;

public class vypni_skript : MonoBehaviour {
	// Use this for initialization
	void Start () {
		// Only the mesh is hidden; the object and its colliders stay active.
		GetComponent<MeshRenderer> ().enabled = false;
	}
}
