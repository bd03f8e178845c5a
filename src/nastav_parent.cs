/*
 * Reparents this object at start: an empty parent_string moves it to its grandparent, otherwise it
 * goes under the object Find returns for that name.
 */
using UnityEngine;

public class nastav_parent : MonoBehaviour 
{

	[Tooltip("prezdny retazec znamena ze parent je dedo(ked sa ma obrazok hybat)")]
	public string parent_string = "bordel";

	// Use this for initialization
	void Start () 
	{
		if(parent_string.Length == 0)
		{
			transform.parent = transform.parent.parent;
		}else{
			transform.parent = GameObject.Find(parent_string).transform;
		}
			
	}

}
