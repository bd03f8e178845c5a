/*
 * Counts how many times an object named "torso" passes through this trigger along x and sets the
 * shared static prebehnutie_vykonane once nutny_pocet_prebehnuti crossings are reached. The first
 * entry records which side it came from, and each exit on the far side counts once and flips that
 * side.
 */
using UnityEngine;

public class prebehavac_skript : MonoBehaviour
{

	private int pocet_prebehnuti;
	private int smer;
	public int nutny_pocet_prebehnuti=2;
	public static bool prebehnutie_vykonane = false;
	
	
	// Use this for initialization
	void Start()
	{
		pocet_prebehnuti=0;
		prebehnutie_vykonane=false;
	}
	
	void OnTriggerEnter(Collider other) {
		if(other.name=="torso" && smer==0)
		{
			urci_smer(other);
		}
	}
	
	void OnTriggerExit(Collider other) {
		if(other.name=="torso")
		{
			// Example: an entry from the left sets smer to 1, and leaving at a larger x makes the
			// product positive, so the crossing counts and smer becomes -1 for the return run.
			if(smer*(other.transform.position.x-this.transform.position.x)>0)
			{
				pocet_prebehnuti++;
				urci_smer(other);
			}
			if(pocet_prebehnuti>=nutny_pocet_prebehnuti)
			{
				prebehnutie_vykonane=true;
				print("<color=green> prebehnutie_vykonane </color>");
			}
		}
	}
	
	void urci_smer(Collider other)
	{
		if(other.transform.position.x<this.transform.position.x){
			smer=1;
		}else{
			smer=-1;
		}
	}
}
