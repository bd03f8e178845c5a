/*
 * On its first frame this mesh becomes a trigger. While armed, an entering object named "torso"
 * throws the character: the ragdoll keeps only Z-position and X/Y-rotation constraints, gets a
 * force added, and both it and the torso spin about Z. It fires only when the trap's Z angle
 * matches the facing, 0 facing right or 180 facing left, or is 90 either way.
 */
using UnityEngine;

public class padacik_skript : MonoBehaviour
{
    GameObject panko;
    flip_controller_skript mcs;
    bool zapnute = true;
    bool trigger_nastaveny;

    public Vector2 sila_odhodenia;
    public float sila_rotacie;

    // Use this for initialization
    void Start () 
    {
        panko = GameObject.Find("panko/ragdoll_panko");
	    mcs = panko.GetComponent<flip_controller_skript>();
    }
	
	// Update is called once per frame
	void Update () 
    {
        if (!trigger_nastaveny)
        {
            GetComponent<MeshCollider>().convex = true;
            GetComponent<MeshCollider>().isTrigger = true;
            trigger_nastaveny = true; 
        }

    }

    void OnTriggerEnter(Collider other)
    {
        if (zapnute)
        {
            //ak je ten panko otoceny opacne a zaroven ten teren je aj on otoceny opacne -panko zomrie
            if (other.name == "torso")
            {
                // && binds tighter than ||, so a trap at 90 degrees fires whichever way the
                // character faces.
                if (flip_controller_skript.facing_right && transform.rotation.eulerAngles.z == 0
                    || flip_controller_skript.facing_right == false && transform.rotation.eulerAngles.z == 180 || transform.rotation.eulerAngles.z == 90)
                {
                    print("dotyk_padacika");
                    zapnute = false;
                    // Assigning constraints replaces every earlier constraint on the ragdoll.
                    panko.GetComponent<Rigidbody>().constraints = RigidbodyConstraints.FreezePositionZ | RigidbodyConstraints.FreezeRotationX | RigidbodyConstraints.FreezeRotationY;
                    panko.GetComponent<Rigidbody>().AddForce(sila_odhodenia);
                    panko.GetComponent<Rigidbody>().angularVelocity = new Vector3(0, 0, sila_rotacie);
					other.GetComponent<Rigidbody>().angularVelocity = new Vector3(0, 0, sila_rotacie);
                }

                // Any angle other than 0, 180 or 90 is logged as an error each time the torso
                // enters while armed.
                if(transform.rotation.eulerAngles.z != 0)
				{
                    if(transform.rotation.eulerAngles.z != 180)
					{
                        if(transform.rotation.eulerAngles.z != 90)
						{
                            Debug.LogError("POZOR!!! padacik moze mat iba uhly: 0, 180, 90, a ma:" + transform.rotation.eulerAngles.z);
                        }
                    }
                }
            }
        }
    }
    void OnTriggerExit(Collider other)
    {
        if (other.name == "torso")
        {
            // The trap re-arms one second after the torso leaves.
            LeanTween.delayedCall(1, () => { zapnute = true; });
        }
    }
}
