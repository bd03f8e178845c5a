/*
 * Watches one hinge-jointed part of a bike and breaks it off when the joint is overstretched. On
 * each physics step, it divides the distance to the joint's connected body by a baseline taken on
 * the first step, where 1000 means unstretched. An overstretched body part throws the rider off
 * through bike_skript and the ragdoll controller. An overstretched wheel, or one flagged by
 * odtrhni_koleso, loses its joint and stops checking.
 */
using UnityEngine;
using Random = UnityEngine.Random;

public class napatie_bike : MonoBehaviour {

    Joint klb;
    float vzd;
    float vzd_povod;
    float napatie;
    Rigidbody rb;
    Rigidbody connected_rb;
    Transform panko;
    move_controller_script mc;

    bool aktivovany;
    [HideInInspector]
    public Vector3 povodna_poloha;
    bike_skript bs;
    public float cas_nasadnutia;
    public bool odtrhni_koleso;

    void Start() {

        panko = GameObject.Find("ragdoll_panko").transform;
        klb = GetComponent<HingeJoint>();
        rb = GetComponent<Rigidbody>();
        // Wheels sit directly under the bike object; other parts sit one level deeper.
        if (name.IndexOf("koleso") > -1) {
            bs = transform.parent.GetComponent<bike_skript>();
        }
        else {
            bs = transform.parent.parent.GetComponent<bike_skript>();
        }
        povodna_poloha = transform.localPosition;
    }

    void OnEnable() {

        nastav_hodnoty();
    }

    void FixedUpdate() {
        if (klb == null) {
            return;

        }
        if (!aktivovany) {
            aktivovany = true;
            nastav_hodnoty();
        }
        vzd = Vector3.Distance(connected_rb.position, rb.position);
        napatie = vzd / vzd_povod;
        // Example: a baseline of 0.5 and a current distance of 0.6 give 1.2, stored as 1200.
        float ktorenapo = (int)Mathf.Abs(napatie * 1000);
        // Non-wheel parts trigger above seven times the baseline, and only more than 1 s after the
        // baseline was last taken.
        if (name.IndexOf("koleso") == -1 && ktorenapo > 7000 && Time.time > cas_nasadnutia + 1) {
            print(name + " napo:   " + ktorenapo);
            bs.vysadni_z_biku();
            mc.odpadni = true;
        }
        float doprava = 1;
        if (mc.mrtvy) {
            // When the rider is dead, the wheel limit drops from 1200 to 1020.
            doprava = 0.85f;
        }
        if (name.IndexOf("koleso") > -1) {
            if ((ktorenapo > 1200 * doprava || odtrhni_koleso)) {

                if (Time.timeSinceLevelLoad > 2) {
                    print(name + " napo:   " + ktorenapo);
                    // A forced detach leaves the rider seated.
                    if (bs.obsadeny && !odtrhni_koleso) {
                        bs.vysadni_z_biku();
                        mc.odpadni = true;
                    }
                    // Without the joint, later steps return at the null check. The flag is cleared
                    // so it is used once.
                    Destroy(klb);
                    enabled = false;
                    odtrhni_koleso = false;
                    return;
                }
            }
        }

    }

    void nastav_hodnoty() {
        // Does nothing until the first FixedUpdate sets aktivovany. A later re-enable retakes the
        // baseline and restarts the 1 s grace period.
        if (aktivovany && klb != null) {
            cas_nasadnutia = Time.time;

            connected_rb = klb.connectedBody;
            mc = panko.GetComponent<move_controller_script>();
            vzd_povod = Vector3.Distance(connected_rb.position, rb.position);
        }
    }
}
