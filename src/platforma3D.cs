using UnityEngine;

public class platforma3D : MonoBehaviour {

	Rigidbody kostra;
	Collider coll;

	// Use this for initialization
	void Start () 
	{
		kostra = GameObject.Find("pogo01/koleso02").GetComponent<Rigidbody>();
		coll = GetComponent<Collider>();
	}
	
	// Update is called once per frame
	void FixedUpdate () 
	{
		// The collider becomes a trigger while koleso02 rises at 0.2 or more, letting it pass
		// through; otherwise it is solid.
		if(kostra.velocity.y >= 0.2f)
		{
			coll.isTrigger = true;
		}else{
			coll.isTrigger = false;
		}
	}
}
