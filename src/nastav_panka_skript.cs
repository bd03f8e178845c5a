/*
 * Builds a layered sprite character from numbered variants and keeps it in step with a 20-digit
 * code string. Start finds the body-part children. nastav_panka must then run once: it hides the
 * parts' own renderers, clones the front limb sprite sets onto the back limbs, collects the
 * sprites whose parent is named "obr" into obrs, and dresses the character from _menu. After that,
 * Update watches the public number fields and kod. A change to the numbers rebuilds kod and
 * toggles sprites through ukaz_obrazky; a change to kod is parsed back into the numbers by
 * vytvor_podla_kodu.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Rendering;

public class nastav_panka_skript : MonoBehaviour
{
    
    //skript ktory si zoberie aj potrebne veci od parenta(startera)-gameobjekty,koziu,hlavu a generruje kod
    

    [Range(1,2)]
    public int koza = 1;//bude nastavena zvonka

    /// <summary>
    /// Each number picks, by its two-digit form, which sprite under the matching part's "obr"
    /// container stays active. Every Range cap is below 100, so each field fills exactly two
    /// characters of kod.
    /// </summary>
    [Range(0,32)]
    public int hlava; 
    [Range(0,45)]
    public int torzo; 
    [Range(0,46)]
    public int ruka1; 
    [Range(0,17)]
    public int ruka2; 
    [Range(0,5)]
    public int ruka3; 
    [Range(0,22)]
    public int noha1; 
    [Range(0,18)]
    public int noha2; 
    [Range(0,5)]
    public int noha3;

    /// <summary>
    /// ukaz_obrazky fills these: kosela holds the six digits torzo+ruka1+ruka2 and gate the four
    /// digits noha1+noha2, the same widths as the k and g lists in oblec_panka.
    /// </summary>
    public string kosela; 
    public string gate; 
    /// <summary>
    /// True puts torso and head on the high sorting orders in presun_brucho, and is stored as "01"
    /// in the last two characters of kod.
    /// </summary>
    public bool brucho_vpredu = true;

    /// <summary>
    /// Holds kod as it was last frame; Update parses kod only when the two differ.
    /// </summary>
    string kod_zaloha;
    private GameObject head;
    private GameObject torso;
    private GameObject neck;
    private GameObject front_arm_upper;
    private GameObject front_arm_lower;
    private GameObject front_hand;
    private GameObject back_arm_upper;
    private GameObject back_arm_lower;
    private GameObject back_hand;
    private GameObject front_leg_upper;
    private GameObject front_leg_lower;
    private GameObject front_foot_r;
    private GameObject back_leg_upper;
    private GameObject back_leg_lower;
    private GameObject back_foot_r;
    /// <summary>
    /// Last-frame copies that Update compares against to detect edits. They start at 1, so any
    /// field still at its default 0 counts as changed on the first frame.
    /// </summary>
    private int koza_zaloha = 1;
    private int hlava_zaloha = 1;
    private int torzo_zaloha = 1;
    private int ruka1_zaloha = 1;
    private int ruka2_zaloha = 1;
    private int ruka3_zaloha = 1;
    private int noha1_zaloha = 1;
    private int noha2_zaloha = 1;
    private int noha3_zaloha = 1;
    private bool brucho_vpredu_zaloha = true;

    /// <summary>
    /// Twenty digits: koza, hlava, torzo, ruka1, ruka2, ruka3, noha1, noha2 and noha3, two each,
    /// then "01" or "00" for brucho_vpredu.
    /// </summary>
    public string kod = string.Empty;

    string koza_str = string.Empty;
    string hlava_str = string.Empty;
    string torzo_str = string.Empty;
    string ruka1_str = string.Empty;
    string ruka2_str = string.Empty;
    string ruka3_str = string.Empty;
    string noha1_str = string.Empty;
    string noha2_str = string.Empty;
    string noha3_str = string.Empty;
    string brucho_vpredu_str = string.Empty;

    /// <summary>
    /// Sprite objects whose parent is named "obr", filled by vytvor_obrs; ukaz_obrazky switches
    /// only these.
    /// </summary>
    private List<GameObject> obrs = new List<GameObject>();

    /// <summary>
    /// Each part is looked up by name as a direct child. A missing name makes Find return null and
    /// the .gameObject access throw, so the hierarchy must contain all fifteen.
    /// </summary>
    void Start () 
    {
        // nacitam gameobjekty
        head = transform.Find("head").gameObject;
        torso = transform.Find("torso").gameObject;
        // neck is found under torso, not under this object.
        neck = torso.transform.Find("neck").gameObject;
        front_arm_upper = transform.Find("front_arm_upper").gameObject;
        front_arm_lower = transform.Find("front_arm_lower").gameObject;
        front_hand = transform.Find("front_hand").gameObject;
        back_arm_upper = transform.Find("back_arm_upper").gameObject;
        back_arm_lower = transform.Find("back_arm_lower").gameObject;
        back_hand = transform.Find("back_hand").gameObject;
        front_leg_upper = transform.Find("front_leg_upper").gameObject;
        front_leg_lower = transform.Find("front_leg_lower").gameObject;
        front_foot_r = transform.Find("front_foot_r").gameObject;
        back_leg_upper = transform.Find("back_leg_upper").gameObject;
        back_leg_lower = transform.Find("back_leg_lower").gameObject;
        back_foot_r = transform.Find("back_foot_r").gameObject;
    }
    
    void Update () 
    {
        // Any edit to a variant number or brucho_vpredu, from the inspector or another script,
        // redraws the sprites and regenerates kod.
        if(koza_zaloha != koza || hlava_zaloha != hlava || torzo_zaloha != torzo
        || ruka1_zaloha != ruka1 || ruka2_zaloha != ruka2 || ruka3_zaloha != ruka3
        || noha1_zaloha != noha1 || noha2_zaloha != noha2 || noha3_zaloha != noha3
        || brucho_vpredu_zaloha != brucho_vpredu)
        {
            ukaz_obrazky();
        }
        // This runs after the redraw above. In a frame where the numbers changed, the freshly
        // built kod also differs from the backup, so it is parsed back; that writes the same
        // values and redraws once more.
        if(kod_zaloha != kod)
        {
            vytvor_podla_kodu(kod);
        }
        // Backups are taken last, so the next frame compares against the values this frame ended
        // with, including any written by vytvor_podla_kodu.
        koza_zaloha = koza;
        hlava_zaloha = hlava;
        torzo_zaloha = torzo;
        ruka1_zaloha = ruka1;
        ruka2_zaloha = ruka2;
        ruka3_zaloha = ruka3;
        noha1_zaloha = noha1;
        noha2_zaloha = noha2;
        noha3_zaloha = noha3;
        brucho_vpredu_zaloha = brucho_vpredu;
        kod_zaloha = kod;
    }

    /// <summary>
    /// Needs Start to have filled the part references first.
    /// </summary>
    public void nastav_panka()
    {
        zneviditelni_cerveneho();
        // The back limb copies must exist before vytvor_obrs runs, or their sprites would be
        // missing from obrs and never toggled.
        kopiruj_back();
        // obrs has to be filled before ukaz_obrazky can switch anything.
        vytvor_obrs();
        ukaz_obrazky();
        oblec_panka();//nova funkcia na nacitanie veci pre bazare panka
    }

    void kopiruj_back()//prekopiruje zezadu veci z predu
    {
        // Clones each front part's "obr" container under the matching back part, so both sides
        // carry the same variant set. Head and torso have no back copy.
        kopiruj(front_arm_upper.transform.Find("obr").gameObject,back_arm_upper);
        kopiruj(front_arm_lower.transform.Find("obr").gameObject,back_arm_lower);
        kopiruj(front_hand.transform.Find("obr").gameObject,back_hand);
        kopiruj(front_leg_upper.transform.Find("obr").gameObject,back_leg_upper);
        kopiruj(front_leg_lower.transform.Find("obr").gameObject,back_leg_lower);
        kopiruj(front_foot_r.transform.Find("obr").gameObject,back_foot_r);
    }
    private void kopiruj(GameObject vzor, GameObject new_parent)
    { //vyrobi kopiu obrazka pod other_side old_parenta
        GameObject novy_obr;

        novy_obr = Instantiate(vzor) as GameObject;
        // Assigning transform.parent keeps the world pose, so the clone's local position, rotation
        // and scale are reset below to vzor's local values under the new parent.
        novy_obr.transform.parent = new_parent.transform;
        novy_obr.transform.localPosition = vzor.transform.localPosition;
        novy_obr.transform.localEulerAngles = vzor.transform.localEulerAngles;
        novy_obr.transform.localScale = vzor.transform.localScale;
        // Instantiate adds a "(Clone)" suffix to the name. The clone is renamed because
        // vytvor_obrs keeps only sprites whose parent is named exactly "obr".
        novy_obr.name = "obr";
    }
    void zneviditelni_cerveneho()//vsade dal aby sa cerveny model nezobrazoval
    {
        // Only the renderers on the part objects themselves are switched off; the variant sprites
        // under their "obr" containers stay under ukaz_obrazky's control.
        head.GetComponent<SpriteRenderer>().enabled = false;
        torso.GetComponent<SpriteRenderer>().enabled = false;
        neck.GetComponent<SpriteRenderer>().enabled = false;
        front_arm_upper.GetComponent<SpriteRenderer>().enabled = false;
        front_arm_lower.GetComponent<SpriteRenderer>().enabled = false;
        front_hand.GetComponent<SpriteRenderer>().enabled = false;
        back_arm_upper.GetComponent<SpriteRenderer>().enabled = false;
        back_arm_lower.GetComponent<SpriteRenderer>().enabled = false;
        back_hand.GetComponent<SpriteRenderer>().enabled = false;
        front_leg_upper.GetComponent<SpriteRenderer>().enabled = false;
        front_leg_lower.GetComponent<SpriteRenderer>().enabled = false;
        front_foot_r.GetComponent<SpriteRenderer>().enabled = false;
        back_leg_upper.GetComponent<SpriteRenderer>().enabled = false;
        back_leg_lower.GetComponent<SpriteRenderer>().enabled = false;
        back_foot_r.GetComponent<SpriteRenderer>().enabled = false;
    }

    void vytvor_obrs()//vytvori zoznam spriterendererov na skrytie/skazanie
    {
        // Passing true includes inactive objects, so variants that are already hidden are still
        // collected. Entries are appended, and the list is not cleared here.
        SpriteRenderer[] komponenty = GetComponentsInChildren<SpriteRenderer>(true);
        foreach (SpriteRenderer feco in komponenty)
        {
            if(feco.transform.parent.name=="obr")
            {
                obrs.Add(feco.gameObject);
            }
        }
    }
    

    void ukaz_obrazky()// spravi viditelne iba to co treba
    {
        // bezpecnostny part, aby boli obrazky ukazane aj ked sa nemeni nic
        koza_str = string.Format ("{0:00}", koza); 
        // The 00 format pads to two digits, e.g. hlava 5 becomes "05" and 32 stays "32".
        hlava_str = string.Format ("{0:00}", hlava); 
        torzo_str = string.Format ("{0:00}", torzo); 
        ruka1_str = string.Format ("{0:00}", ruka1); 
        ruka2_str = string.Format ("{0:00}", ruka2); 
        ruka3_str = string.Format ("{0:00}", ruka3); 
        noha1_str = string.Format ("{0:00}", noha1); 
        noha2_str = string.Format ("{0:00}", noha2); 
        noha3_str = string.Format ("{0:00}", noha3);

        // The flag is written as a two-character pair so that kod keeps a fixed 20-character
        // layout.
        brucho_vpredu_str = "00";
        if(brucho_vpredu)
        {brucho_vpredu_str = "01";}        
        

        // Example: koza 1, hlava 5, torzo 12, the other numbers 0 and brucho_vpredu true give
        // "01051200000000000001".
        kod = koza_str+hlava_str+torzo_str+ruka1_str+ruka2_str+ruka3_str+noha1_str+noha2_str+noha3_str+brucho_vpredu_str;
        kosela = torzo_str+ruka1_str+ruka2_str;
        gate = noha1_str+noha2_str;
        
        
        foreach(GameObject os in obrs)
        {
            // Sprites named with the koza prefix are toggled by koza alone, wherever they sit.
            // IndexOf(...)==0 is a prefix test, so "koza01" matches any name that starts with it.
            if(os.name.IndexOf("koza")== 0)
            { 
                if(os.name.IndexOf("koza"+koza_str)==0)
                    {
                        os.SetActive(true);
                    }else{os.SetActive(false);}
            }
            // Other variants are named "obr" plus two digits. Each is checked against the number
            // for the part two levels up, since os sits under an "obr" container under that part.
            // Example: hlava 5 keeps "obr05" under the head active and deactivates every other
            // variant there.
            if(os.name.IndexOf("obr")==0)
            {
               
                if(os.transform.parent.parent == head.transform)//ak je parent objektu hlava
                {
                    if(os.name.IndexOf("obr"+ hlava_str)==0)
                    {
                        os.SetActive(true);
                    }else{os.SetActive(false);}
                }

                if(os.transform.parent.parent == torso.transform)//ak je parent objektu trup
                {
                    if(os.name.IndexOf("obr"+ torzo_str)==0)
                    {
                        os.SetActive(true);
                    }else{os.SetActive(false);}
                }

                // Front and back parts share one number, so the cloned back sprites always show
                // the same choice as the front.
                if(os.transform.parent.parent == front_arm_upper.transform || os.transform.parent.parent == back_arm_upper.transform)//ak je ruka1
                {
                    if(os.name.IndexOf("obr"+ ruka1_str)==0)
                    {
                        os.SetActive(true);
                    }else{os.SetActive(false);}
                }
                if(os.transform.parent.parent == front_arm_lower.transform || os.transform.parent.parent == back_arm_lower.transform)//ak je ruka2
                {
                    if(os.name.IndexOf("obr"+ ruka2_str)==0)
                    {
                        os.SetActive(true);
                    }else{os.SetActive(false);}
                }

                if(os.transform.parent.parent == front_hand.transform || os.transform.parent.parent == back_hand.transform)//ak je ruka3
                {
                    if(os.name.IndexOf("obr"+ ruka3_str)==0)
                    {
                        os.SetActive(true);
                    }else{os.SetActive(false);}
                }
                
                if(os.transform.parent.parent == front_leg_upper.transform || os.transform.parent.parent == back_leg_upper.transform)//ak je noha1
                {
                    if(os.name.IndexOf("obr"+ noha1_str)==0)
                    {
                        os.SetActive(true);
                    }else{os.SetActive(false);}
                }
                if(os.transform.parent.parent == front_leg_lower.transform || os.transform.parent.parent == back_leg_lower.transform)//ak je noha2
                {
                    if(os.name.IndexOf("obr"+ noha2_str)==0)
                    {
                        os.SetActive(true);
                    }else{os.SetActive(false);}
                }

                if(os.transform.parent.parent == front_foot_r.transform || os.transform.parent.parent == back_foot_r.transform)//ak je noha3
                {
                    if(os.name.IndexOf("obr"+ noha3_str)==0)
                    {
                        os.SetActive(true);
                    }else{os.SetActive(false);}
                }
            }
        }
        presun_brucho();
    }

   
    /// <summary>
    /// The head always sorts above the torso, 460 over 450 or 100 over 0. brucho_vpredu only raises
    /// or lowers the pair relative to other renderers in their sorting layer.
    /// </summary>
    void presun_brucho()
    { 
        if(brucho_vpredu)
        { 
            torso.GetComponent<SortingGroup>().sortingOrder = 450;
            head.GetComponent<SortingGroup>().sortingOrder = 460;
        }else
        {
            torso.GetComponent<SortingGroup>().sortingOrder = 0;
            head.GetComponent<SortingGroup>().sortingOrder = 100;
        }        
    }

    /// <summary>
    /// Reads fixed two-character slices in kod's layout. k must be at least 20 characters of
    /// digits: Substring throws when the string is too short, and int.Parse throws on anything that
    /// is not a number.
    /// </summary>
    public void vytvor_podla_kodu(string k)
    {
        koza=int.Parse(k.Substring (0, 2));
        hlava = int.Parse(k.Substring (2, 2));
        torzo = int.Parse(k.Substring (4, 2));
        ruka1 = int.Parse(k.Substring (6, 2));
        ruka2 = int.Parse(k.Substring (8, 2));
        ruka3 = int.Parse (k.Substring (10, 2));
        noha1 = int.Parse (k.Substring (12, 2));
        noha2 = int.Parse (k.Substring (14, 2));
        noha3 = int.Parse (k.Substring (16, 2));
        // Only the exact pair "00" gives false; any other pair, such as "01" or "02", gives true.
        if(k.Substring (18, 2)=="00"){brucho_vpredu= false;}else{brucho_vpredu = true;}
        
        ukaz_obrazky();
    }

    /// <summary>
    /// Takes the preset for _menu.typ, counted from 1. When the stored shirt or trousers choice is
    /// above 1, it splices in the matching entry: a k entry replaces characters 4 to 9 (torzo,
    /// ruka1, ruka2) and a g entry replaces characters 12 to 15 (noha1, noha2). Choices 0 and 1
    /// keep the preset's own values.
    /// </summary>
    public void oblec_panka()//podla typu panka ho obleci
    {
        //predmety:
        //0       2       3      4        5         6
        //kozis,typ_1, typ_6, typ_10 + typ_9, typ_5 + typ_9, typ_4,
        List<string> predmety = new List<string>();
        predmety.Add("01324500000022000001");
        predmety.Add("01310446170014000301");
        predmety.Add("02074400000018180101");
        predmety.Add("01184210110005080501");
        predmety.Add("01050301090008080101");
        predmety.Add("01041300000007000201");

        List<string> k = new List<string>();
        k.Add("140000");
        k.Add("051106");
        k.Add("392200");
        k.Add("331510");
        k.Add("010201");
        k.Add("090407");

        List<string> g = new List<string>();
        g.Add("0200");
        g.Add("0300");
        g.Add("0900");
        g.Add("1005");
        g.Add("1109");
        g.Add("1910");
        

        // Each preset is a full 20-character code in the layout vytvor_podla_kodu reads.
        string vysledok = predmety[_menu.typ-1];
        if(_menu.pankovia_kosela[(_menu.typ-1)]>1)
        {
            // Example: typ 2 with shirt choice 3 joins "0131", "331510" and "0014000301", giving
            // torzo 33, ruka1 15, ruka2 10 and the other fields from the preset.
            vysledok = vysledok.Substring(0,4)+k[_menu.pankovia_kosela[(_menu.typ-1)]]+vysledok.Substring(10,10);
        }
        if(_menu.pankovia_gate[(_menu.typ-1)]>1)
        {
            // Characters 0 to 11 and 16 to 19 are kept, so a shirt spliced in above survives the
            // trousers splice.
            vysledok = vysledok.Substring(0,12)+g[_menu.pankovia_gate[(_menu.typ-1)]]+vysledok.Substring(16,4);
        }

        vytvor_podla_kodu(vysledok);
    }

}
