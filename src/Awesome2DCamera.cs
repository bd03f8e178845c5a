using UnityEngine;

/// <summary>
/// On the Main Camera: follows target at offset, keeping its view between border_left and
/// border_right, widened by the side paddings and framed up and down by the top and bottom ones.
/// </summary>
public class Awesome2DCamera : MonoBehaviour {

	public GameObject target;
	public Vector3 offset;
	public float border_left = -1000;
	public float border_right = 1000;
	public float extra_padding_left, extra_padding_right, extra_padding_top, extra_padding_bottom;
	public float velkost;
	public bool padding_nastaveny;
	Camera cam;

	void Start () {
		Start2();
	}

	/// <summary>Takes up the target at once.</summary>
	public void Start2 () {
		cam = GetComponent<Camera>();
		if (velkost == 0) { velkost = cam.orthographicSize; }
		LateUpdate();
	}

	void LateUpdate () {
		if (target == null || cam == null) { return; }
		cam.orthographicSize = velkost + (extra_padding_top + extra_padding_bottom) / 2;
		float pol_sirky = cam.orthographicSize * Screen.width / Screen.height;
		float vlavo = border_left - extra_padding_left + pol_sirky;
		float vpravo = border_right + extra_padding_right - pol_sirky;
		Vector3 ciel = target.transform.position + offset;
		float x = vlavo > vpravo ? (vlavo + vpravo) / 2 : Mathf.Clamp(ciel.x, vlavo, vpravo);
		float y = ciel.y + (extra_padding_top - extra_padding_bottom) / 2;
		transform.position = new Vector3(x, y, transform.position.z);
	}
}
