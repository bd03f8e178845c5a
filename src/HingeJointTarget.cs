using UnityEngine;

/// <summary>
/// On each limb but the torso: every physics step the HingeJoint's spring aims at the angle of the
/// bone of the same name under "animacia_panko", so the ragdoll follows the animation.
/// </summary>
public class HingeJointTarget : MonoBehaviour {

	HingeJoint klb;
	Transform kost;

	void Start () {
		klb = GetComponent<HingeJoint>();
		GameObject animacia = GameObject.Find("animacia_panko");
		if (animacia != null) {
			kost = najdi(animacia.transform, name);
		}
	}

	static Transform najdi(Transform t, string meno) {
		foreach (Transform d in t) {
			if (d.name == meno) { return d; }
			Transform x = najdi(d, meno);
			if (x != null) { return x; }
		}
		return null;
	}

	void FixedUpdate () {
		if (klb == null || kost == null) { return; }
		float uhol = kost.localEulerAngles.z;
		if (uhol > 180f) { uhol -= 360f; }
		JointSpring spring = klb.spring;
		spring.targetPosition = uhol;
		klb.spring = spring;
	}
}
