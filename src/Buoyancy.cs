/*
 * While the object is inside a trigger whose name starts with "voda", each physics step pushes it
 * upward and its rigidbody gets heavy drag; leaving that trigger puts back light drag.
 */
using UnityEngine;

public class Buoyancy : MonoBehaviour
{
    private bool isInWater = false;
    public float UpwardForce = 11f;
    private void OnTriggerEnter(Collider collider)
    {
        // IndexOf returning 0 means a match only at the start of the name, so "voda2" counts but
        // "bigvoda" does not.
        if (collider.name.IndexOf("voda") == 0 )
        {
            isInWater = true;
            GetComponent<Rigidbody>().drag = 5f;
            GetComponent<Rigidbody>().angularDrag = 2f;
        }
    }

    private void OnTriggerExit(Collider collider)
    {
        if (collider.name.IndexOf("voda") == 0)
        {
            isInWater = false;
            GetComponent<Rigidbody>().drag = 0.05f;
            GetComponent<Rigidbody>().angularDrag = 0.05f;
        }
    }

    private void FixedUpdate()
    {
        if (isInWater)
        {
            Vector3 force = Vector3.up * UpwardForce;
            // Acceleration mode ignores mass; the default 11 is more than Unity's default gravity
            // of 9.81, so a floating object rises at about 1.19 m/s² before drag.
            GetComponent<Rigidbody>().AddForce(force, ForceMode.Acceleration);
        }
    }
}
