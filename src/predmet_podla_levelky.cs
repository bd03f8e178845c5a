/*
 * Works as the reverse filter: it destroys the object, or disables its collider after 0.2 s, when
 * the current sublevel appears in plati_pre_podlevelku. With the default empty string nothing
 * matches, so nothing happens.
 */
using UnityEngine;

public class predmet_podla_levelky : MonoBehaviour {
	[HideInInspector]public int podlevelka;
	public bool znic_objekt;
	public bool znic_collider;

	public string plati_pre_podlevelku=string.Empty;
	
	
	// Use this for initialization
	void Start()
	{
		podlevelka=vytvor_panka_skript.podlevelka;
		
		if(znic_objekt && plati_pre_podlevelku.IndexOf(podlevelka.ToString())>-1)
		{
			Destroy(this.gameObject); 
		}else{
			if(znic_collider && plati_pre_podlevelku.IndexOf(podlevelka.ToString())>-1)
			{
				LeanTween.delayedCall(0.2f,()=>{
					this.gameObject.GetComponent<Collider>().enabled=false; 
				});
			}
		}
	}
}
