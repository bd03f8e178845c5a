/*
 * Drives the ragdoll's jump-and-flip cycle: input steps a state number (poloha) through crouch,
 * jump, tuck and release, ending either in a landing (6) or a fall (0). Update runs a one-time
 * level setup, shows the tutorial prompts, then handles input, counts flips, checks limb hits and
 * watches the head distance each frame, while FixedUpdate applies the flip torque. Several public
 * statics (torso, odpadnuty, pocet_flipov, body_za_flip, kvalita_flipu, the slow-motion state) are
 * readable from other classes and are reset in Awake or Start. Landing is scored by the front
 * foot's horizontal distance from the flag object.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using TMPro;

public class flip_controller_skript : MonoBehaviour {

    /// <summary>
    /// Objects tagged "ud"; outside the menu scene Awake deactivates the parent of each one.
    /// </summary>
    [HideInInspector] public GameObject[] pole_creva;
    /// <summary>
    /// Public flag; on the frame it first turns true, Update zeroes drag on every limb once, using
    /// mrtvy_zaloha as last frame's value.
    /// </summary>
    public bool mrtvy;
    private bool mrtvy_zaloha;
    /// <summary>
    /// Movement state, following the tutorial prompts: 1 waiting, 2 held to prepare, 3 jumped, 4
    /// tucked (held in air), 5 released for landing, 6 landed, 0 fallen.
    /// </summary>
    public int poloha = 1;
    /// <summary>
    /// Every limb tagged "koncatina"; drag, constraints, springs and hit checks loop over it, and
    /// nastav_typ refreshes it.
    /// </summary>
    public static GameObject[] pole_flip;
    bool typ_nastaveny;
    public Animator anim;
    public Transform front_foot;
    public Transform back_foot;
    /// <summary>
    /// Static so the static uhol_torso can read it; torso2 is the same child found again.
    /// </summary>
    public static Transform torso;
    Transform torso2;
    PlaySound ps;
    /// <summary>
    /// While true and not fallen, FixedUpdate applies flip torque every physics step.
    /// </summary>
    bool rotacia = false;
    public static bool odpadnuty = false;
    Transform vlajka;
    float body_za_uhol;
    float body_za_vzd;
    float body_za_trvanie_flipu;
    public static float body_za_flip;
    public static float kvalita_flipu;
    float trvanie_flipu;
    float idealne_trvanie_flipu;
    public static float vzd_y_vlajka_na_zac;
    public static int pocet_flipov;
    bool povoleny_pripocet_flipov;
    public static int pocet_rozbiti = 0;
    public static bool tutorial;
    public static bool tutorial_zablokovany;
    TextMeshProUGUI tutorial_txt;
    GameObject finger_dole;
    GameObject finger_hore;
    /// <summary>
    /// Either +1 or -1; mirrors the torque and the horizontal part of the jump when the level runs
    /// leftward.
    /// </summary>
    float koef_smer_dolava = 1f;
    public static bool facing_right = true;
    Transform bradavica1;
    Transform bradavica2;
    /// <summary>
    /// Largest torso tilt, in degrees, that still counts as a landing.
    /// </summary>
    float max_uhol_torso = 0;
    float max_angular = 0;
    public static bool slow_motion_pre_tento_level;
    Transform hlava;
    Transform trans;
    float cas2;
    float cas3;
    /// <summary>
    /// Set on the first press outside the menu scene and never cleared, so state 1 advances to 2 on
    /// a later frame even without a new press.
    /// </summary>
    bool idzes;
    bool anii;
    public static bool slow_motion_zaloha;
    ParticleSystem radial;

    /// <summary>
    /// Statics are reset here because static fields survive scene loads; ragdoll lookups happen
    /// only outside the menu scene.
    /// </summary>
    void Awake() {
        slow_motion_pre_tento_level = false;
        tutorial_zablokovany = false;
        tutorial = false;
        if (!je_to_menu()) {
            odpadnuty = false;
            pole_flip = GameObject.FindGameObjectsWithTag("koncatina");
            pole_creva = GameObject.FindGameObjectsWithTag("ud");
            foreach (GameObject creva in pole_creva) { creva.transform.parent.gameObject.SetActive(false); }
            typ_nastaveny = false;
            anim = GameObject.Find("animacia_panko").GetComponent<Animator>();
        }
    }
    void Start() {
        poloha = 1;
        pocet_rozbiti = 0;
        pocet_flipov = 0;
        vzd_y_vlajka_na_zac = 0;
        body_za_flip = 0;
        kvalita_flipu = 0;
        trans = GameObject.Find("panko/ragdoll_panko").GetComponent<Transform>();
        hlava = trans.Find("head");
        if (hlava.Find("gramec") != null) { ps = hlava.Find("gramec").GetComponent<PlaySound>(); }
        front_foot = trans.Find("front_foot_r");
        back_foot = trans.Find("back_foot_r");
        torso = trans.Find("torso");
        torso2 = trans.Find("torso");
        bradavica1 = front_foot.Find("bradavica1");
        bradavica2 = front_foot.Find("bradavica2");
        // Angular speed cap: typ 5 with an active flip boost gives (7 + 1.5) × 1.4 = 11.9; it
        // reaches the torso later through nastav_max_angular.
        max_angular = 7f;// default je 7
        if (_menu.typ == 3) { max_angular += 1.4f; }
        if (_menu.typ == 4) { max_angular += 1.4f; }
        if (_menu.typ == 5) { max_angular += 1.5f; }
        if (_menu.typ == 6) { max_angular += 1.6f; }
        if (_menu.pocet_boost_flip > 0 && _game.flip_speed_switch) { max_angular *= 1.4f; }
        tutorial_txt = GameObject.Find("Canvas/tutorial_txt").GetComponent<TextMeshProUGUI>();
        finger_dole = tutorial_txt.transform.Find("finger_dole").gameObject;
        finger_hore = tutorial_txt.transform.Find("finger_hore").gameObject;
        tutorial_txt.gameObject.SetActive(false);
        slow_motion_zaloha = false;
        radial = GameObject.Find("Canvas/radial_lines").GetComponent<ParticleSystem>();
        if (_menu.pocet_boost_slow > 0) { slow_motion_pre_tento_level = true; }
        // Tolerance shrinks by 2° per stage and grows 30% per typ above 1: stage 3, typ 2 gives
        // (40 − 6) × 1.3 = 44.2. Anything above 50 is capped to 50 once the button is up.
        max_uhol_torso = 40 - _menu.stage(_menu.hrana_levelka) * 2;
        max_uhol_torso *= 1 + (_menu.typ * 0.3f) - 0.3f;
        print("max_uhol_torso: " + max_uhol_torso);
        _moje.log("max_uhol_torso: " + max_uhol_torso);
    }
    void Update() {
        // Deferred until a saved game or a stored "levelka" exists; nastav_typ sets typ_nastaveny,
        // so this runs once.
        if (!typ_nastaveny) {
            if (_menu.hra_ulozena || PlayerPrefs.HasKey("levelka")) {
                nastav_typ();
                if (vytvor_panka_skript.smer_dolava) { facing_right = false; koef_smer_dolava = -1f; nastav_novy_facing(); }
                vlajka = GameObject.Find("prvky/vlajka").transform;
                vzd_y_vlajka_na_zac = Mathf.Abs(front_foot.position.y - vlajka.position.y);
                // Ideal flip time grows with the starting vertical gap to the flag: a gap of 6
                // gives 0.5 s.
                idealne_trvanie_flipu = 1f / 12f * vzd_y_vlajka_na_zac;
                nastav_max_angular();
            }
        }
        // The opening tutorial starts only for typ 1 on sub-level 1 of scene level 1
        // (_menu.levelka ≤ 6), with no flip or jump boost and no slow motion.
        if (!tutorial_zablokovany) {
            if (!tutorial && _menu.typ == 1) {
                if (_menu.levelka <= 6) {
                    if (_moje.levelka_podla_sceny() == 1) {
                        if (vytvor_panka_skript.podlevelka == 1) {
                            if (_menu.pocet_boost_flip == 0 && _menu.pocet_boost_jump == 0) {
                                if (!slow_motion_pre_tento_level) {
                                    tutorial = true;
                                    tutorial_txt.gameObject.SetActive(true);
                                    tutorial_txt.text = "touch and hold to \nprepare for jump";
                                    tutorial_txt.GetComponent<jazyky_skript>().preloz2();
                                }
                            }
                        }
                    }
                }
            }
        }
        if (mrtvy) { if (!mrtvy_zaloha) { nastav_drag(0, 0); } }
        mrtvy_zaloha = mrtvy;
        pohyb_panka();
        pocitaj_flipy();
        cekuj_buchnutie();
        cekuj_vzdialenost_hlava_vlajka();
    }
    void nastav_max_angular() {
        torso.GetComponent<Rigidbody>().maxAngularVelocity = max_angular;
    }
    /// <summary>
    /// Runs after this frame's updates, so the radial effect sits on the torso's latest position.
    /// </summary>
    void LateUpdate() {
        nastav_polohu_radial();
    }
    public bool je_to_menu() {
        bool return_val = false;
        string sceneName = SceneManager.GetActiveScene().name;
        if (sceneName == "_menu") { return_val = true; }
        return return_val;
    }
    /// <summary>
    /// Direction is recomputed each step from vytvor_panka_skript.smer_dolava, giving torque 200
    /// about z, negated when leftward; trvanie_flipu accumulates only while tucked.
    /// </summary>
    void FixedUpdate() {
        if (rotacia) {
            if (!odpadnuty) {
                koef_smer_dolava = 1f;
                if (vytvor_panka_skript.smer_dolava) { koef_smer_dolava = -1f; }
                torso.GetComponent<Rigidbody>().AddTorque(Vector3.forward * 200 * koef_smer_dolava);
                if (poloha == 4) { trvanie_flipu += Time.fixedDeltaTime; }
            }
        }
    }
    /// <summary>
    /// Hysteresis counter: coming within 50° of upright re-arms it, passing beyond 120° counts one
    /// flip and disarms, so one rotation counts once even if the torso lingers past 120°. Counting
    /// stops after a fall.
    /// </summary>
    void pocitaj_flipy() {
        if (!odpadnuty) {
            if (Mathf.Abs(uhol_torso()) < 50f) { povoleny_pripocet_flipov = true; } else { 
                if (Mathf.Abs(uhol_torso()) > 120f) { if (povoleny_pripocet_flipov) { povoleny_pripocet_flipov = false; pocet_flipov++; } } }
        }
    }
    /// <summary>
    /// Only when the head's napatie_skript reports mimo_tela; the distance used is the front foot's
    /// x distance to the flag, not the head's.
    /// </summary>
    void cekuj_vzdialenost_hlava_vlajka() {
        if (hlava.GetComponent<napatie_skript>().mimo_tela) {
            float dist = Mathf.Abs(front_foot.position.x - vlajka.position.x);
            if (dist > 15) { zafixuj_hlavu(); }
        }
    }
    /// <summary>
    /// Any limb except feet and lower legs reporting dotyk outside states 1 and 6 causes a fall;
    /// the hit sound plays only if no hit clip is playing and that limb moves faster than 0.5.
    /// </summary>
    void cekuj_buchnutie() {
        foreach (GameObject koncatina in pole_flip) {
            if (!koncatina.name.Contains("foot") && !koncatina.name.Contains("leg_lower")) {
                if (koncatina.GetComponent<dotyk_koncatina>() != null) {
                    if (koncatina.GetComponent<dotyk_koncatina>().dotyk) {
                        if (poloha != 6 && poloha != 1) {
                            if (!ps.is_playing("telo_hit01") && !ps.is_playing("telo_hit02") && !ps.is_playing("telo_hit03") && !ps.is_playing("telo_hit04")) {
                                if (koncatina.GetComponent<Rigidbody>().velocity.magnitude > 0.5f) {
                                    zahraj_telo_hit();
                                }
                            }
                            if (!odpadnuty) { odpadni(); }
                        }
                    }
                }
            }
        }
    }
    /// <summary>
    /// Guards block a fall after landing or a second fall. Reports failure, ends slow motion after
    /// 1.4 s, removes foot static friction, sets state 0, then zeroes hinge springs and disables
    /// HingeJointTarget on each non-torso limb so the body goes limp.
    /// </summary>
    public void odpadni() {
        if (poloha == 6) { return; }
        if (odpadnuty) { return; }
        Camera.main.GetComponent<_game>().failed_prid(string.Empty);
        LeanTween.delayedCall(1.4f, () => { slow_motion(false); });
        back_foot.GetComponent<Collider>().material.staticFriction = 0;
        front_foot.GetComponent<Collider>().material.staticFriction = 0;
        poloha = 0;
        rotacia = false; odpadnuty = true; nastav_drag(0.2f, 0);
        foreach (GameObject koncatina in pole_flip) {
            if (koncatina.name.IndexOf("torso") == -1) {
                HingeJoint joint = koncatina.GetComponent<HingeJoint>();
                JointSpring spring = joint.spring;
                spring.spring = 0;
                spring.damper = 0;
                joint.spring = spring;
                HingeJointTarget hjt = koncatina.GetComponent<HingeJointTarget>();
                hjt.enabled = false;
            }
        }
        zahraj_hurt();
    }
    /// <summary>
    /// Reads button 0 and steps poloha; the blocks run in order within one frame, each seeing the
    /// state the previous block left.
    /// </summary>
    void pohyb_panka() {
        // A press this frame that ovladanie2.raycast_hit rejects is ignored completely.
        if (!ovladanie2.raycast_hit() && Input.GetMouseButtonDown(0)) { return; }
        if (_game.ovladanie_zakazane) { return; }
        if (Input.GetMouseButtonDown(0)) { if (!je_to_menu()) { idzes = true; } }
        // Frees the feet, starts the animation, schedules uvolni_torso after 2.5 s and stores the
        // time in cas2 for the jump choice on release.
        if (idzes && poloha == 1) {
            Time.timeScale = _game.original_timescale;
            poloha = 2;
            uvolni_nohy();
            anim.SetTrigger("goto_poloha02"); LeanTween.delayedCall(hlava.gameObject, 2.5f, () => { uvolni_torso(); }); cas2 = Time.time;
        }
        if (Input.GetMouseButtonUp(0)) {
            if (!je_to_menu() && poloha == 2) {
                if (tutorial) { Time.timeScale = _game.original_timescale; }
                if (slow_motion_pre_tento_level && !tutorial && _game.slow_motion_switch) { slow_motion(true); }
                poloha = 3; uvolni_torso(); zahraj_svih(); anim.SetTrigger("goto_poloha03");
                // Example: typ 4 with jump boost gives 4700 × 1.2 × 1.4 = 7896, applied as (0,
                // 1.5) × 7896 ≈ 11844.
                float sila_odrazu = 4700f;
                if (_menu.typ == 2) { sila_odrazu *= 1.15f; }
                if (_menu.typ == 4) { sila_odrazu *= 1.2f; }
                if (_menu.typ == 6) { sila_odrazu *= 1.25f; }
                if (_menu.pocet_boost_jump > 0 && _game.jump_speed_switch) { sila_odrazu *= 1.4f; }
                Camera.main.GetComponent<_game>().odcitaj_boost();
                // Leaning past 10° or holding over 1.2 s pushes along the torso's own up axis;
                // otherwise world-up with a forward part of 0.15 × direction. Velocity is zeroed
                // first so the push replaces existing motion.
                if (uhol_torso() > 10f || Time.time - cas2 > 1.2f) {
                    LeanTween.delayedCall(hlava.gameObject, 0.21f, () => { torso.GetComponent<Rigidbody>().velocity = Vector2.zero; torso.GetComponent<Rigidbody>().AddRelativeForce(new Vector2(0f, 1.5f) * sila_odrazu); });
                } else {
                    LeanTween.delayedCall(hlava.gameObject, 0.21f, () => { torso.GetComponent<Rigidbody>().velocity = Vector2.zero; torso.GetComponent<Rigidbody>().AddForce(new Vector2(0.15f * koef_smer_dolava, 1.5f) * sila_odrazu); });
                }
                // Torque begins only 0.4 s after release.
                LeanTween.delayedCall(0.4f, () => { nastav_drag(0.7f, 0); rotacia = true; });
            }
        }
        if (Input.GetMouseButtonDown(0)) {
            if (!je_to_menu()) {
                // A press after the jump, or after releasing a tuck, enters the tucked state 4
                // with drag 1.
                if (poloha == 3 || poloha == 5) {
                    if (tutorial) { Time.timeScale = _game.original_timescale; }
                    poloha = 4; nastav_drag(1f, 0); anim.SetTrigger("goto_poloha04");
                }
            }
        }
        if (Input.GetMouseButton(0) && !je_to_menu()) {
            if (poloha == 4) {
                if (slow_motion_pre_tento_level && _game.slow_motion_switch) { slow_motion(true); } else { Time.timeScale = _game.original_timescale; }
                rotacia = true;
            }
        }
        if (Input.GetMouseButtonUp(0)) {
            if (!je_to_menu()) {
                // In the tutorial, releasing outside the -112°..0° window freezes time and asks to
                // keep holding; the return leaves state 4 in place.
                if (tutorial && poloha == 4) {
                    if (uhol_torso() < -112f || uhol_torso() > 0f) {
                        Time.timeScale = 0;
                        tutorial_txt.text = "keep holding!";
                        tutorial_txt.GetComponent<jazyky_skript>().preloz2();
                        finger_dole.SetActive(true);
                        finger_hore.SetActive(false);
                        return;
                    }
                }
                if (poloha == 4) {
                    anii = true;
                    if (tutorial) { Time.timeScale = _game.original_timescale; }
                    poloha = 5;
                    nastav_drag(0.7f, 0); rotacia = true; anim.SetTrigger("goto_poloha05");
                }
            }
        }
        // Landing needs: button up, at least 2 s of game time, state 4 or 5, either foot touching,
        // both bradavica contacts touching, torso within max_uhol_torso and front foot within 30°.
        if (!Input.GetMouseButton(0) && !je_to_menu()) {
            if (max_uhol_torso > 50f) { max_uhol_torso = 50f; }
            if (_game.cas_hry >= 2f) {
                if (poloha == 5 || poloha == 4) {
                    if (front_foot.GetComponent<dotyk_koncatina>().dotyk || back_foot.GetComponent<dotyk_koncatina>().dotyk) {
                        if (bradavica1.GetComponent<dotyk_koncatina>().dotyk && bradavica2.GetComponent<dotyk_koncatina>().dotyk) {
                            if (Mathf.Abs(uhol_torso()) < max_uhol_torso && Mathf.Abs(uhol_foot()) < 30f) { pristatie(); }
                        }
                    }
                }
            }
        }
        // Each step freezes time (timeScale 0) at a torso angle; the matching press or release
        // above restores _game.original_timescale.
        if (tutorial) {
            if (poloha == 2 && uhol_torso() > 0) {
                Time.timeScale = 0;
                tutorial_txt.text = "release to jump";
                tutorial_txt.GetComponent<jazyky_skript>().preloz2();
                finger_dole.SetActive(false);
                finger_hore.SetActive(true);
            }
            if (poloha == 3 && uhol_torso() > 90) {
                Time.timeScale = 0;
                tutorial_txt.text = "touch and hold\n to tuck";
                tutorial_txt.GetComponent<jazyky_skript>().preloz2();
                finger_dole.SetActive(true);
                finger_hore.SetActive(false);
            }
            if (poloha == 4 && uhol_torso() > -112 && uhol_torso() < 0) {
                Time.timeScale = 0;
                tutorial_txt.color = Color.white;
                tutorial_txt.text = "release to prepare\n for landing";
                tutorial_txt.GetComponent<jazyky_skript>().preloz2();
                finger_dole.SetActive(false);
                finger_hore.SetActive(true);
            }
        }
        if (tutorial_zablokovany) {
            tutorial_txt.text = string.Empty;
            finger_dole.SetActive(false);
            finger_hore.SetActive(false);
        }
    }
    /// <summary>
    /// Locks the landing: slow motion ends after 0.7 s, state 6, drag 2, torque off, feet frozen
    /// and torso stopped, then the landing is scored.
    /// </summary>
    void pristatie() {
        LeanTween.delayedCall(0.7f, () => { slow_motion(false); });
        if (tutorial) { tutorial_txt.gameObject.SetActive(false); }
        poloha = 6;
        nastav_drag(2f, 0);
        rotacia = false;
        anim.SetTrigger("goto_poloha06");
        zafixuj_nohy();
        torso.GetComponent<Rigidbody>().velocity = Vector3.zero;
        zahraj_telo_hit();
        // InverseLerp(5, 0, d) is 1 at d = 0 and 0 at d ≥ 5: d = 1.5 gives 0.7, so kvalita_flipu
        // 70 and, with a starting vertical gap of 4, body_za_flip 2800. vzd_vlajka returns 9999
        // beyond a vertical gap of 2, giving 0.
        body_za_vzd = Mathf.InverseLerp(5, 0, vzd_vlajka());// 0 az 5
        body_za_trvanie_flipu = 1;
        kvalita_flipu = (body_za_vzd * body_za_trvanie_flipu) * 100f;
        kvalita_flipu = Mathf.Round(kvalita_flipu * 100f) / 100f;
        body_za_flip = kvalita_flipu * vzd_y_vlajka_na_zac * 10f;
        // Above 0.2 means d < 4; otherwise reported as TOO FAR!.
        if (body_za_vzd > 0.2f) { // podmienka nastatia well done!
            Camera.main.GetComponent<_game>().zavolaj_well_done();
        } else {
            Camera.main.GetComponent<_game>().failed_prid("TOO FAR!");
        }

    }
    /// <summary>
    /// Rounds down to a multiple of 100: percento 100 with gap 4.37 gives 4370, then 4300.
    /// </summary>
    public static float max_body_za_flip(float percento) {
        float val = percento * vzd_y_vlajka_na_zac * 10;
        val = (int)(val / 100) * 100;
        return val;
    }
    float vzd_vlajka() {
        float a = Mathf.Abs(front_foot.position.x - vlajka.position.x); 
        float b = Mathf.Abs(front_foot.position.y - vlajka.position.y);
        if (b > 2) { a = 9999f; }
        return a;
    }
    float vzd_vlajka_y() {
        return Mathf.Abs(torso2.position.y - vlajka.position.y);
    }
    /// <summary>
    /// Maps the 0..360 Euler z angle to a signed range: 350 becomes -10, 90 stays 90.
    /// </summary>
    public static float uhol_torso() {
        float torso_uhol = torso.transform.rotation.eulerAngles.z;
        if (torso_uhol > 180f) { torso_uhol -= 360f; }
        if (torso_uhol < -180f) { torso_uhol += 360f; }
        return torso_uhol;
    }
    public float uhol_foot() {
        float uhol = front_foot.rotation.eulerAngles.z;
        if (uhol > 180f) { uhol -= 360f; }
        if (uhol < -180f) { uhol += 360f; }
        return uhol;
    }
    /// <summary>
    /// Clearing isKinematic hands both feet to the physics engine.
    /// </summary>
    void uvolni_nohy() {
        front_foot.GetComponent<Rigidbody>().isKinematic = false;
        back_foot.GetComponent<Rigidbody>().isKinematic = false;
    }
    /// <summary>
    /// Zero-duration tweens snap both feet upright, then each foot limb is frozen in X and Z
    /// position and all rotations, leaving only vertical movement.
    /// </summary>
    void zafixuj_nohy() {
        LeanTween.rotateZ(front_foot.gameObject, 0, 0);
        LeanTween.rotateZ(back_foot.gameObject, 0, 0);
        foreach (GameObject koncatina in pole_flip) {
            if (koncatina.name.IndexOf("foot") > -1) {
                koncatina.GetComponent<Rigidbody>().constraints = RigidbodyConstraints.FreezePositionX | RigidbodyConstraints.FreezePositionZ | RigidbodyConstraints.FreezeRotationX | RigidbodyConstraints.FreezeRotationY | RigidbodyConstraints.FreezeRotationZ;
            }
        }
        front_foot.GetComponent<Rigidbody>().velocity = Vector2.zero;
        back_foot.GetComponent<Rigidbody>().velocity = Vector2.zero;
    }
    /// <summary>
    /// The head can still move vertically and spin about z.
    /// </summary>
    void zafixuj_hlavu() {
        hlava.GetComponent<Rigidbody>().constraints = RigidbodyConstraints.FreezePositionX | RigidbodyConstraints.FreezePositionZ | RigidbodyConstraints.FreezeRotationX | RigidbodyConstraints.FreezeRotationY;
    } 
    void uvolni_torso() {
        torso.GetComponent<Rigidbody>().drag = 0;
        torso.GetComponent<Rigidbody>().angularDrag = 0;
        front_foot.GetComponent<Rigidbody>().drag = 0;
        front_foot.GetComponent<Rigidbody>().angularDrag = 0;
        back_foot.GetComponent<Rigidbody>().drag = 0;
        back_foot.GetComponent<Rigidbody>().angularDrag = 0;
    }
    /// <summary>
    /// Constraints are cleared before turning the root 180° about Y for left-facing, then
    /// reapplied: Z position frozen on every limb, plus X and Y rotation on feet and torso.
    /// </summary>
    public void nastav_novy_facing() {
        foreach (GameObject koncatina in pole_flip) {
            koncatina.GetComponent<Rigidbody>().constraints = RigidbodyConstraints.None;
        }
        if (!facing_right) {
            trans.eulerAngles = new Vector3(0, 180, trans.eulerAngles.z);
        } else {
            trans.transform.eulerAngles = new Vector3(0, 0, trans.eulerAngles.z);
        }
        foreach (GameObject koncatina in pole_flip) {
                koncatina.GetComponent<Rigidbody>().constraints = RigidbodyConstraints.FreezePositionZ;
                if (koncatina.name.IndexOf("foot") > -1) { koncatina.GetComponent<Rigidbody>().constraints = RigidbodyConstraints.FreezePositionZ | RigidbodyConstraints.FreezeRotationX | RigidbodyConstraints.FreezeRotationY; }
                if (koncatina.name.IndexOf("torso") > -1) { koncatina.GetComponent<Rigidbody>().constraints = RigidbodyConstraints.FreezePositionZ | RigidbodyConstraints.FreezeRotationX | RigidbodyConstraints.FreezeRotationY; }
        }
    }
    /// <summary>
    /// Odpadni, landing and each state change call this to set resistance for that phase.
    /// </summary>
    public void nastav_drag(float drag, float angudrag) {
        foreach (GameObject koncatina in pole_flip) {
            koncatina.GetComponent<Rigidbody>().drag = drag;
            koncatina.GetComponent<Rigidbody>().angularDrag = angudrag;
        }
    }
    /// <summary>
    /// Marks the one-time setup done, re-collects the limb list, then runs nastav_panka_skript.
    /// </summary>
    public void nastav_typ() {
        typ_nastaveny = true;
        refresni_pole_flip();
        GetComponent<nastav_panka_skript>().nastav_panka();

    }
    public void refresni_pole_flip() {
        pole_flip = GameObject.FindGameObjectsWithTag("koncatina");
    }
    /// <summary>
    /// Typ 3 selects the female clip set.
    /// </summary>
    bool zena() {
        bool return_val = false;
        if (_menu.typ == 3) { return_val = true; }
        return return_val;
    }
    public void zahraj_telo_hit() {
        int ran = _moje.random_range(1, 4);
        ps.zahraj_shot("telo_hit0" + ran.ToString());
    }
    public void zahraj_blood() {
        int ran = _moje.random_range(1, 5);
        ps.zahraj_shot("blood0" + ran.ToString());
    }
    public void zahraj_hurt() {
        int ran = _moje.random_range(1, 5);
        if (zena()) {
            ps.zahraj_shot("fhurt0" + ran.ToString());
        } else {
            ps.zahraj_shot("mhurt0" + ran.ToString());
        }
    }
    public void zahraj_hurt_odpadni() {
        if (zena()) {
            ps.zahraj_shot("fhurt02");
        } else {
            ps.zahraj_shot("mhurt03");
        }
    }
    public void zahraj_kost() {
        int ran = _moje.random_range(1, 3);
        ps.zahraj_shot("kost0" + ran.ToString());
    }
    public void zahraj_striekanie() {
        ps.zahraj_shot("striekanie01");
    }
    public void zahraj_svih() {
        ps.zahraj_shot("arrow02");
    }
    /// <summary>
    /// Returns when either falling clip is already playing, so repeated calls don't restart it.
    /// </summary>
    public void zahraj_falling() {
        if (ps.is_playing("falling01") || ps.is_playing("falling01_female")) { return; }
        if (zena()) {
            ps.zahraj_shot("falling01_female");
        } else {
            ps.zahraj_shot("falling01");
        } 
    }
    public void zastav_falling() {
        if (zena()) {
           ps.zastav("falling01_female");
        } else {
           ps.zastav("falling01");
        } 
    }
    /// <summary>
    /// Static, so it finds the radial effect on each call; returns early when the requested state
    /// is already set (slow_motion_zaloha), so repeated calls don't restart the particles.
    /// </summary>
    public static void slow_motion(bool val) {
        if (val == slow_motion_zaloha) { return; }
        ParticleSystem radial;
        radial = GameObject.Find("Canvas/radial_lines").GetComponent<ParticleSystem>();
        if (val) {
            Time.timeScale = _game.slow_timescale;
            radial.Play();
        } else {
            Time.timeScale = _game.original_timescale;
            radial.Stop();
        }
        slow_motion_zaloha = val;
    }
    public void nastav_polohu_radial() {
        radial.transform.position = torso.position;
    }
}
