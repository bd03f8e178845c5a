/*
 * Drives a ConfigurableJoint piston along Y. Phase 0 waits cas_start. Phase 1 then waits
 * cas_akcia1 and targets poloha1, and phase 2 waits cas_akcia2 and targets poloha2, alternating
 * from then on. opacna_faza_na_zaciatku begins the cycle in phase 2.
 */
using UnityEngine;

public class piest_skript : MonoBehaviour
{
    public float cas_start;
    public float cas_akcia1 = 1;
    public float cas_akcia2 = 2;

    public float poloha1 = 5;
    public float poloha2 = -5;
    float cas;
    float casovac;
    int faza;
    int faza_zaloha;
    bool prvy_pohyb_vykonany;
    public bool opacna_faza_na_zaciatku;


    public bool po_novom = true;
    ConfigurableJoint joint;

    // Use this for initialization
    void Start()
    {
        joint = GetComponent<ConfigurableJoint>();
        if (po_novom)
        {
            // With po_novom the timer starts already full. With no start delay, the first move
            // therefore happens on the first frame.
            casovac = cas_akcia1;
        }
        // With no start delay phase 0 is skipped, unless opacna_faza_na_zaciatku needs it.
        if(cas_start == 0 && !opacna_faza_na_zaciatku)
        {
            faza = 1;
        }
    }

    // Update is called once per frame
    void Update()
    {
        faza_zaloha = faza;
        casovac += Time.deltaTime;
        if (casovac >= cas_start && faza == 0)
        {
            faza = 1;
            if (opacna_faza_na_zaciatku)
            {
                faza = 2;
            }
            casovac = 0;
        }

        // Example: with cas_akcia1 1 and cas_akcia2 2, poloha1 is targeted, poloha2 two seconds
        // later, then poloha1 again one second after that.
        if (faza == 1 && casovac >= cas_akcia1)
        {
            //oznac ze vram prvy pohyb
            prvy_pohyb_vykonany = true;

            joint.targetPosition = new Vector3(0, poloha1, 0);
            joint.connectedBody = null;
            faza = 2;
            casovac = 0;
        }
        if (faza == 2 && casovac >= cas_akcia2)
        {
            joint.targetPosition = new Vector3(0, poloha2, 0);
            joint.connectedBody = null;
            faza = 1;
            casovac = 0;
        }
    }
}
