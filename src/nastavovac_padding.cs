/*
 * A trigger zone. When an object named "torso" enters, it tweens the camera's four extra padding
 * values to this zone's top, bottom, left and right over cas seconds.
 */
using UnityEngine;

public class nastavovac_padding : MonoBehaviour 
{
    [Header("   ")]
	[Header("  ")]
	
	public float top;
	public float bottom;
	public float left;
	public float right;
    public bool zostan_nastaveny;
    private Awesome2DCamera awe;
    float cas = 1;

	// Use this for initialization
	void Start () 
	{
		awe = Camera.main.GetComponent<Awesome2DCamera>();
        // top is raised to -1 if it was set lower.
        if (top < -1) { top = -1; }
	}





	void OnTriggerEnter(Collider other)
	{
		// Zones stop reacting once the game's failure flag is set.
		if (_game.failed_vybehlo) { return; }
        if (awe == null) { awe = Camera.main.GetComponent<Awesome2DCamera>(); }
        // After a zone with zostan_nastaveny has fired, padding_nastaveny makes every zone skip
        // its tweens.
        if (awe.padding_nastaveny) { return; }
        if(other.name == "torso")
        {
			if(zostan_nastaveny){awe.padding_nastaveny = true;}
            
            LeanTween.value(gameObject, awe.extra_padding_top, top, cas).setOnUpdate((float val) => { awe.extra_padding_top = val; });
			LeanTween.value(gameObject, awe.extra_padding_bottom, bottom, cas).setOnUpdate((float val) => { awe.extra_padding_bottom = val; });
            LeanTween.value(gameObject, awe.extra_padding_left, left, cas).setOnUpdate((float val) => { awe.extra_padding_left = val; });
            LeanTween.value(gameObject, awe.extra_padding_right, right, cas).setOnUpdate((float val) => { awe.extra_padding_right = val; });
        }
	}
}
