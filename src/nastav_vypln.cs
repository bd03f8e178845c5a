/*
 * Sizes the "vypln" child's sprite and the BoxCollider to this object's SpriteRenderer size on
 * inspector changes; nastav calls Start2 first when the references are still empty.
 */
using UnityEngine;

public class nastav_vypln : MonoBehaviour 
{

	private Transform vypln;
    BoxCollider coll;
    SpriteRenderer sp;


	// Use this for initialization
	void Start2 () 
	{
		vypln = transform.Find("vypln");
		coll = GetComponent<BoxCollider>();
        sp = GetComponent<SpriteRenderer>();
		nastav();
	}

	void OnValidate () 
	{	
		nastav();
	}

	void nastav()
	{
        if (vypln == null) { Start2(); }
        vypln.localPosition = Vector3.zero;
		vypln.GetComponent<SpriteRenderer>().size = sp.size;
		coll.size = new Vector3(sp.size.x,sp.size.y, 2);
	}

}
