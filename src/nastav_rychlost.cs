using UnityEngine;

public class nastav_rychlost : MonoBehaviour 
{
	Rigidbody rb;

	public Vector2 rychlost = Vector2.zero;

	// Use this for initialization
	void Start () 
	{
		rb = this.gameObject.GetComponent<Rigidbody>();
	}
	
	// Update is called once per frame
	void FixedUpdate () 
	{
		// A zero component means leave that axis to physics, not stop it.
		if(rychlost.x != 0)
		{
			rb.velocity = new Vector2(rychlost.x, rb.velocity.y);
		}
		if(rychlost.y != 0)
		{
			rb.velocity = new Vector2(rb.velocity.x, rychlost.y);
		}
	}
}
