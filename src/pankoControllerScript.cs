/*
 * Holds grab and suction flags. chyt_sa sets chytenie_sa, and zahraj_zvuk_kroku forwards to
 * move_controller_script on ragdoll_panko.
 */
using UnityEngine;

public class pankoControllerScript  : MonoBehaviour  
{
	public bool prisavka_predna;
	public bool prisavka_zadna;
	public bool chytenie_sa;

    GameObject panko;
	
	// Use this for initialization
	void Start () 
	{
        panko = GameObject.Find("ragdoll_panko");
	}
   
    void chyt_sa()
    {
        chytenie_sa = true;
    }

    void zahraj_zvuk_kroku()
    {
        panko.GetComponent<move_controller_script>().zahraj_zvuk_kroku();
    }
}
