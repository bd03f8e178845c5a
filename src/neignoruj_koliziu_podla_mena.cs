/*
 * Half a second after start, this collider is set to ignore every active collider in the scene.
 * Collisions are then restored with each collider whose name starts with one of zaciatky_mien.
 */
using UnityEngine;

public class neignoruj_koliziu_podla_mena : MonoBehaviour {


	[Tooltip("NEignorovanie kolizie medzi 2 objektami- ostatne bude ignorovane!!!!!")]
	public string[] zaciatky_mien;

	float casik;
	bool aplikovane;

	void FixedUpdate () 
	{
		casik += Time.deltaTime;
		// aplikovane makes this run only once, so colliders added later are not affected. An empty
		// list leaves collisions unchanged.
		if(casik > 0.5f && !aplikovane)
		{
			aplikovane = true;
			zapni_neignoraciu();
		}
	}

	void zapni_neignoraciu()
	{
		if(zaciatky_mien.Length>0){
			Collider[] vsetky_koliders = FindObjectsOfType(typeof (Collider)) as Collider[];
			//vyignoruj to vsetko sa mnou
			foreach(Collider ignoring in vsetky_koliders)
			{
				Physics.IgnoreCollision(ignoring, this.GetComponent<Collider>(),true);
			}
			//anuluj ignorovanie pre dalsich co z nich mame zaujem
			foreach(string menecko in zaciatky_mien)
			{
				foreach(Collider ignoring in vsetky_koliders)
				{
					if(ignoring.name.IndexOf(menecko)==0)
					{
						Physics.IgnoreCollision(ignoring, this.GetComponent<Collider>(),false);
					}
				}
			}
		}
		
	}
}
