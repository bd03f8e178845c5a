/*
 * Each frame copies kopirovany_gameobject's world x and/or y onto this object, keeping its own
 * value on any axis that is switched off.
 */
using UnityEngine;

public class nastav_position : MonoBehaviour
{
    public Transform kopirovany_gameobject;
   	public Vector2 offset;
    public bool x = true;
    public bool y = true;


	// Use this for initialization
	void Start () 
	{
   
	}
	
	// Update is called once per frame
	void Update ()
	{
        if(x)
        {transform.position = new Vector2(kopirovany_gameobject.position.x, transform.position.y);}

        if(y)
        {transform.position = new Vector2(transform.position.x, kopirovany_gameobject.position.y);}
           
    }
}
