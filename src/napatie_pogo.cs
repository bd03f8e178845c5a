/*
 * Watches one hinge-jointed part of a pogo stick and reacts when its joint stretches too far. On
 * each physics step, it divides the distance to the joint's connected body by a baseline taken on
 * the first step, where 1000 means unstretched. A body part stretched past three times the
 * baseline throws the rider off. A wheel past its limit ejects any rider, marks the pogo as broken
 * and loses its joint.
 */
using UnityEngine;
using Random = UnityEngine.Random;

public class napatie_pogo : MonoBehaviour {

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
    pogo_skript bs;
    public float cas_nasadnutia;

    void Start() {

        panko = GameObject.Find("ragdoll_panko").transform;
        klb = GetComponent<HingeJoint>();
        rb = GetComponent<Rigidbody>();
        // Wheels sit directly under the pogo object; other parts sit one level deeper.
        if (name.IndexOf("koleso") > -1) {
            bs = transform.parent.GetComponent<pogo_skript>();
        }
        else {
            bs = transform.parent.parent.GetComponent<pogo_skript>();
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
        // Example: a baseline of 0.5 and a current distance of 0.65 give 1.3, stored as 1300.
        float ktorenapo = (int)Mathf.Abs(napatie * 1000);
        // Only fires more than 1 s after the baseline was last taken.
        if (name.IndexOf("koleso") == -1 && ktorenapo > 3000 && Time.time > cas_nasadnutia + 1) {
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
            // The 2 s since level load keeps settling at the start of a level from breaking
            // wheels.
            if ((ktorenapo > 1200 * doprava && Time.timeSinceLevelLoad > 2)) {
                print(name + " napo:   " + ktorenapo);
                if (bs.obsadeny) {
                    bs.vysadni_z_biku();
                    mc.odpadni = true;
                }
                bs.bike_rozbity = true;
                // Without the joint, later steps return at the null check.
                Destroy(klb);
                enabled = false;
                return;
            }
        }

    }

    void nastav_hodnoty() {
        // Does nothing until the first FixedUpdate sets aktivovany. A later re-enable retakes the
        // baseline and restarts the grace period.
        if (aktivovany && klb != null) {
            cas_nasadnutia = Time.time;

            connected_rb = klb.connectedBody;
            mc = panko.GetComponent<move_controller_script>();
            vzd_povod = Vector3.Distance(connected_rb.position, rb.position);
        }
    }
}
