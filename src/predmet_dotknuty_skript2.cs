/*
 * Applies the same sublevel filter and touch reporting through its own static doslo_ku_dotyku,
 * with no target flag. The static is reset only while _game.cas_hry is below 2, so an instance
 * started later keeps the value left by others.
 */
using UnityEngine;

public class predmet_dotknuty_skript2 : MonoBehaviour {
	[HideInInspector]public int podlevelka;
	public string plati_pre_podlevelku="1";
	
	public bool znic_ak_nepatri=true;
	public static int doslo_ku_dotyku=-1;
	
	void Start () 
	{
		podlevelka=vytvor_panka_skript.podlevelka;
		
		if(plati_pre_podlevelku.IndexOf(podlevelka.ToString())==-1)
		{
			if(znic_ak_nepatri)
			{
				Destroy(this.gameObject);
			}else{
				Destroy(this);
			}
			return;
		}
		
		// Past two seconds of game time, a newly started instance leaves an existing touch result
		// untouched.
		if(_game.cas_hry<2)
		{
			doslo_ku_dotyku=-1;
			if(plati_pre_podlevelku.IndexOf(podlevelka.ToString())>-1)
			{
				doslo_ku_dotyku=0;
			}
		}
	}
	
	void OnCollisionEnter(Collision collision) 
	{
		if(collision.gameObject.tag=="koncatina" && plati_pre_podlevelku.IndexOf(podlevelka.ToString())>-1)
		{
			doslo_ku_dotyku=1;
			print("<color=white>doslo k dotyku</color>");
			if(this.GetComponent<HingeJoint>()!=null)
			{
				if(this.name.IndexOf("jablko")>-1 || this.name.IndexOf("banan")>-1 || this.name.IndexOf("hruska")>-1){
					Destroy(this.GetComponent<HingeJoint>());
				}
			}
		}
	}
	
	/// <summary>
	/// A trigger contact with a limb counts as a touch as well, unless _game.failed_vybehlo has
	/// already been set.
	/// </summary>
	void OnTriggerEnter(Collider other) {
		// ked panko padne nemusi sa splnit
		if(_game.failed_vybehlo){return;}
		
		if(other.gameObject.tag=="koncatina" && plati_pre_podlevelku.IndexOf(podlevelka.ToString())>-1)
		{
			doslo_ku_dotyku=1;
			print("<color=white>doslo k dotyku</color>");
		}
	}
}
