/*
 * Once the ragdoll is within 2 units on x, it waits oneskorenie seconds, makes the rigidbody
 * dynamic and then applies torque about z every physics step.
 */
using UnityEngine;

public class prenasledovac_skript : MonoBehaviour
{
	private Transform panko;
	private bool aktivny;
	public float oneskorenie;
	public float rychlost=50f;
	// Use this for initialization
	void Start()
	{
		panko=GameObject.Find("panko/ragdoll_panko").transform;
	}
	
	void FixedUpdate()
	{
		if(Mathf.Abs(panko.position.x-this.transform.position.x)<2 && !aktivny){
			
			LeanTween.delayedCall(oneskorenie,()=>{
				aktivny=true;
				this.GetComponent<Rigidbody>().isKinematic=false;
			});
		}
		if(aktivny) {
			// The sign flips the torque depending on which side of the ragdoll this object is.
			float s=Mathf.Sign(this.transform.position.x-panko.position.x);
			this.GetComponent<Rigidbody>().AddTorque(Vector3.forward*rychlost*s);
		}
	}
}
