/*
 * Keeps an object only for the sublevels listed in plati_pre_podlevelku; otherwise it removes the
 * whole object or just this component. It reports through statics: doslo_ku_dotyku is -1 when
 * inactive, 0 when armed and 1 after a "koncatina"-tagged touch, and predmet_v_cieli is set on
 * entering a ciel_skript trigger.
 */
using UnityEngine;

public class predmet_dotknuty_skript : MonoBehaviour {
	[HideInInspector]public int podlevelka;
	public string plati_pre_podlevelku="1";
	
	public bool znic_ak_nepatri=true;
	
	public static bool predmet_v_cieli;
	public static int doslo_ku_dotyku=-1;
	
	void Start () 
	{
		podlevelka=vytvor_panka_skript.podlevelka;
		// The match is by substring on the sublevel digits: with "13", sublevels 1 and 3 keep the
		// object and sublevel 2 removes it.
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
		
		// Each kept instance resets both statics at start, so values from an earlier run do not
		// carry over.
		doslo_ku_dotyku=-1;
		
		predmet_v_cieli=false;
		
		if(plati_pre_podlevelku.IndexOf(podlevelka.ToString())>-1)
		{
			doslo_ku_dotyku=0;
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
				// Removing the hinge releases objects with these names from their joint once they
				// are touched.
				if(this.name.IndexOf("jablko")>-1 || this.name.IndexOf("banan")>-1 || this.name.IndexOf("hruska")>-1){
					Destroy(this.GetComponent<HingeJoint>());
				}
			}
			
		}
	}
	
	/// <summary>
	/// Trigger contacts set the same flags, but the early return stops any change once
	/// _game.failed_vybehlo is true.
	/// </summary>
	void OnTriggerEnter(Collider other) 
	{
		// ked panko padne nemusi sa splnit
		if(_game.failed_vybehlo){return;}
		
		if(other.GetComponent<ciel_skript>()!=null && plati_pre_podlevelku.IndexOf(podlevelka.ToString())>-1)
		{
			predmet_v_cieli=true;
			print("<color=white>predmet_v_cieli=true;</color>");
		}
		if(other.gameObject.tag=="koncatina" && plati_pre_podlevelku.IndexOf(podlevelka.ToString())>-1)
		{
			doslo_ku_dotyku=1;
		}
	}
}
