/*
 * Two static helpers: one tests whether a 2D collider lies under the mouse; the other enables or
 * disables the BoxCollider2D on "ovladanie", except in the "_menu" scene.
 */
using UnityEngine;

public class ovladanie2 : MonoBehaviour 
{

	private Ray ray;
	private RaycastHit2D hit;

    // Use this for initialization
    void Start()
    {
    }

    public static bool raycast_hit()
    {
        // A zero direction and zero distance make the cast a point test at the mouse's world
        // position.
        RaycastHit2D hit = Physics2D.Raycast(Camera.main.ScreenToWorldPoint(Input.mousePosition), Vector2.zero, 0f);
        if (hit) { return true; } else { return false; }
        
    }

    public  static void zapni_ovladanie(bool val)
    {
        if(UnityEngine.SceneManagement.SceneManager.GetActiveScene().name=="_menu"){return;}
        BoxCollider2D ovladac = GameObject.Find("ovladanie").GetComponent<BoxCollider2D>();
        if (val) { ovladac.enabled = true; } else { ovladac.enabled = false; }
    }
}
