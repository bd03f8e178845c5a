using UnityEngine;

public class nastavenie_trigger : MonoBehaviour
{
	/// <summary>
	/// The class only carries sila, default 50, and does nothing with it itself.
	/// </summary>
	public float sila = 50;

	// Use this for initialization
	void Start () 
	{
	}
	
}
