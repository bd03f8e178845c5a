/*
 * The rigidbody is held kinematic from Awake. After 0.3 seconds its original kinematic state is
 * restored, and the MeshCollider is made convex with the chosen trigger flag. Optionally the mesh
 * is handed to the parent's MeshCollider, after which this object is deactivated, or only its
 * collider is disabled when syn_zapnuty is set.
 */
using UnityEngine;

public class non_convex_skript : MonoBehaviour
{

    public bool is_trigger;
    public bool odovzdaj_mesh_otcovi;
    public bool syn_zapnuty;

    float casik;
    bool aplikovane;
    bool is_kinematic;    
    

    private void Awake()
    {
        //eviduj naschval
        if (GetComponent<Rigidbody>() != null)
        {
            // The original flag is saved here so it can be restored once the collider has been
            // made convex.
            is_kinematic = GetComponent<Rigidbody>().isKinematic;
            GetComponent<Rigidbody>().isKinematic = true;
        }
    }

    // Update is called once per frame
    void Update()
    {
        casik += Time.deltaTime;
        if (casik > 0.3f && !aplikovane)
        {
            aplikovane = true;
            if (GetComponent<Rigidbody>() != null)
            {
                GetComponent<Rigidbody>().isKinematic = is_kinematic;
            }
            if (GetComponent<MeshCollider>() != null)
            {
                GetComponent<MeshCollider>().convex = true;
                GetComponent<MeshCollider>().isTrigger = is_trigger;
            }
            if (odovzdaj_mesh_otcovi)
            {
				transform.parent.GetComponent<MeshCollider>().sharedMesh = GetComponent<MeshCollider>().sharedMesh;
				if (syn_zapnuty == false)
				{
					this.gameObject.SetActive (false);
				} else {
					GetComponent<MeshCollider>().enabled = false;
				}
            }
        }
    }
}
