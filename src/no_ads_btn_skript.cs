/*
 * Once a second, target is shown while PlayerPrefs has no "no_ads" key and hidden once that key
 * exists.
 */
using UnityEngine;

public class no_ads_btn_skript : MonoBehaviour {

    public GameObject target;
    float casik;

    // Use this for initialization
    void Start()
    {
        

    }

    // Update is called once per frame
    void Update()
    {
        casik += Time.deltaTime;
        if(casik > 1)
        {
            casik = 0;
            cekni();
        }
    }

    void cekni()
    {
        if (!PlayerPrefs.HasKey("no_ads"))
        {
            target.SetActive(true);
        }else{
            target.SetActive(false);
        }
    }
}
