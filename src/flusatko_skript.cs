/*
 * Fires a copy of its hidden child sip01 into bordel when a collider tagged koncatina enters its
 * trigger, but only while ready is set and more than pauza seconds have passed since the last
 * shot. Each shot spends one of pocet_vystrelov and clears ready, so set_ready_true must run
 * before the next; at zero the sip_anim child is hidden.
 */
using UnityEngine;

public class flusatko_skript : MonoBehaviour {

    public static int pocet_sipov = 0;
    public int pocet_vystrelov = 9999;
    public float pauza;
    float cas = 0;
    bool ready;

    void Awake() {
        transform.Find("sip01").gameObject.SetActive(false);  
    }

    void Start() {
        pocet_sipov = 0;
    }

    void Update () {
        cas += Time.deltaTime;
    }
    void set_ready_true() { ready = true; }
    void set_ready_false() { ready = false; }
    void OnTriggerEnter(Collider other) {
        if (ready) { if (cas > pauza) {
                if (other.tag == "koncatina") {
                    vystrel_sip();
                }
            }
        }
    }
    void vystrel_sip() {
        if (pocet_vystrelov > 0) {
            pocet_vystrelov --;
            cas = 0;
            ready = false;
            GetComponent<Animation>().Play();
            GameObject asset_sip = transform.Find("sip01").gameObject;
            GameObject sip = Instantiate(asset_sip, GameObject.Find("bordel").transform, true) as GameObject;
            sip.SetActive(true);
        }
        if (pocet_vystrelov == 0) {
            transform.Find("sip_anim").gameObject.SetActive(false);
        }
    }
}
