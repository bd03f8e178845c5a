/*
 * Stores an object's editable settings in a serializable vars record and keeps its visuals in step
 * with them each frame, alongside per-object ukaz_ and moj_ flags. When connected_body is set,
 * Update draws a line to it. For objects named joint01 or joint02, it also shows and places two
 * limit markers from the angle or range settings. Without a connected body the line is hidden.
 */
using UnityEngine;
using System;
using TMPro;

/// <summary>
/// Plain data record; the field initialisers supply the defaults for a new instance.
/// </summary>
[Serializable]
public class vars{
	public int id = 1;
	public string name;
	public int group_number;
	public Color color = Color.white;
	public bool collide = true;
	public bool staticc = true;
	public float density = 1;
	public int hero = 1;
	public Vector3 position;
	public Vector3 rotation;
	public Vector3 scale;
	public bool soft;
	public bool limit_angle;
	public float upper_angle = 180;
	public float lower_angle = -180;
	public bool use_motor;
	public float motor_torque = 10;
	public float timer;
	public float motor_speed = 10;
	public bool limit_range;
	public float upper_range = 2;
	public float lower_range = -2;
	public bool use2_motor;
	public int connected_body_id;
	public float motor_force = 100;
	public float motor2_speed = 10;
	public string text = "text";
	public string description = "";
	public int background = 1;
}

public class vlastnosti_obj : MonoBehaviour {
	public vars vars;
	[Header("------------------------")]
	public bool ukaz_color = true;
	public bool
		ukaz_collide = true, ukaz_static = true, ukaz_density = true,
		moj_scale_able = true,
		moj_rotate_able = true,
		moj_copy_able = true,
		moj_delete_able = true;

	public bool
		ukaz_soft, ukaz_hero,
		ukaz_limit_angle, ukaz_upper_angle, ukaz_lower_angle, ukaz_use_motor, ukaz_motor_torque,
		ukaz_timer,
		ukaz_motor_speed,
		ukaz_limit_range, ukaz_upper_range, ukaz_lower_range,
		ukaz_use2_motor, ukaz_motor_force, ukaz_motor2_speed,
		ukaz_input_field;

	[Header("------------------------")]
	public bool moj_keep_ratio;

	public Transform obr_limit_lower;
	public Transform obr_limit_upper;

	public Rigidbody connected_body;

	// Use this for initialization
	void Start () {
		obr_limit_lower = transform.Find ("obr_limit_lower");
		obr_limit_upper = transform.Find ("obr_limit_upper");
		if(obr_limit_lower != null){
			obr_limit_lower.gameObject.SetActive (false);
			obr_limit_upper.gameObject.SetActive (false);
		}
	}
	
	// Update is called once per frame
	void Update () {
		// Objects that may not rotate are reset to zero rotation every frame, which undoes any
		// rotation from physics.
		if (!moj_rotate_able) {
			transform.rotation = Quaternion.Euler (Vector3.zero);
		}
		if(connected_body != null){
			GetComponent<LineRenderer> ().enabled = true;
			// A LineRenderer must be present whenever connected_body is set; its two points run
			// from this object to the connected body.
			GetComponent<LineRenderer> ().SetPositions (new Vector3[]{transform.position, connected_body.position});
			if (name.IndexOf ("joint01") >-1) {
				if (vars.limit_angle) {
					obr_limit_lower.gameObject.SetActive (true);
					obr_limit_upper.gameObject.SetActive (true);
					// Angles are world Z rotations in degrees, so a lower_angle of -90 turns the
					// lower marker -90 degrees about Z.
					obr_limit_lower.rotation = Quaternion.Euler(new Vector3(0,0,vars.lower_angle));
					obr_limit_upper.rotation = Quaternion.Euler(new Vector3(0,0,vars.upper_angle));
				} else {
					obr_limit_lower.gameObject.SetActive (false);
					obr_limit_upper.gameObject.SetActive (false);
				}
			}
			if (name.IndexOf ("joint02") >-1) {
				if (vars.limit_range) {
					obr_limit_lower.gameObject.SetActive (true);
					obr_limit_upper.gameObject.SetActive (true);
					// Range markers sit at local x -0.7, with y scaled by the world X scale and
					// 0.8; a range of 2 at scale 1 puts the marker at y 1.6.
					obr_limit_lower.transform.localPosition = new Vector3(-0.7f,vars.lower_range*transform.lossyScale.x*0.8f,0);
					obr_limit_upper.transform.localPosition = new Vector3(-0.7f,vars.upper_range*transform.lossyScale.x*0.8f,0);
				} else {
					obr_limit_lower.gameObject.SetActive (false);
					obr_limit_upper.gameObject.SetActive (false);
				}
			}
		}else{
			if (GetComponent<LineRenderer> () != null) {
				GetComponent<LineRenderer> ().enabled = false;
			}
		}
	}
}
