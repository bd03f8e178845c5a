using UnityEngine;

/// <summary>On a bike: the rider is on it until thrown off.</summary>
public class bike_skript : MonoBehaviour {

	public bool obsadeny = true;

	/// <summary>The rider gets off: the joints that hold the rider to the vehicle are destroyed.</summary>
	public void vysadni_z_biku() {
		obsadeny = false;
		GameObject panko = GameObject.Find("ragdoll_panko");
		foreach (Joint j in GetComponentsInChildren<Joint>(true)) {
			if (j.connectedBody != null && panko != null && j.connectedBody.transform.IsChildOf(panko.transform)) {
				Destroy(j);
			}
		}
		if (panko == null) { return; }
		foreach (Joint j in panko.GetComponentsInChildren<Joint>(true)) {
			if (j.connectedBody != null && j.connectedBody.transform.IsChildOf(transform)) {
				Destroy(j);
			}
		}
	}
}
