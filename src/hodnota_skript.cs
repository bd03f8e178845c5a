using UnityEngine;

/// <summary>Values a level object carries for the scripts that touch it.</summary>
public class hodnota_skript : MonoBehaviour {

	public float[] hodnoty = new float[1];
}
