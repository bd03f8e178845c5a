/*
 * When something with a ConstantForce collides with this object, that force is reversed, so (0, 5,
 * 0) becomes (0, -5, 0).
 */
using UnityEngine;

public class odrazko_skript : MonoBehaviour {

	// Use this for initialization
	void Start () 
	{
	}

    private void OnCollisionEnter(Collision collision)
    {
        print("kolizia");
            if (collision.collider.GetComponent<ConstantForce>() != null)
            {
                collision.collider.GetComponent<ConstantForce>().force *= -1;
            }         
    }
}
