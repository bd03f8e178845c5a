/*
 * Drives the end-of-level results panel: it records the score and stars of a finished run, awards
 * coins and plays the reveal sequence. Start caches the UI, resets the static star counters and
 * moves the star, coin and button widgets offscreen or down to zero scale. An outside call to
 * well_done_prid works out which stars were newly won by checking the level's three-character star
 * string in _menu.pole_hviezdy. It then slides the panel in, saves at once through zapis_score and
 * runs hviezdy_prid 0.4 s later. That method pays coins and flies the new stars in; when the last
 * fly-in ends it raises a flag, which FixedUpdate turns into a single ukaz_buttons call that shows
 * the rating prompt or an interstitial, confetti and the buttons. The rating and info panels have
 * their own public show and hide handlers.
 */
using TMPro;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class well_done_skript : MonoBehaviour {

	/// <summary>
	/// A flag is set when its star task is met in this run, but only if that star's digit in the
	/// saved string is still "0"; a star owned from an earlier run stays false here.
	/// </summary>
	public static bool hviezda1_ziskana, hviezda2_ziskana, hviezda3_ziskana;
	/// <summary>
	/// Number of stars newly won this run, recounted at the end of zisti_pocet_ziskanych_hviezd; it
	/// sets the coin payout (10 per star) and how many fly-in animations hviezdy_prid waits for.
	/// </summary>
	public static int pocet_ziskanych_hviezd = 0;
	/// <summary>
	/// Compared with 1 or 2 by the "get the star" tasks; Start resets it to 0 and nothing in this
	/// class raises it.
	/// </summary>
	public static int pocet_hviezd = 0;
	bool napis_new_record;

	RectTransform well_done;
	RectTransform hviezda1, hviezda2, hviezda3;

	RectTransform hviezda_pozadie1, hviezda_pozadie2, hviezda_pozadie3;
	RectTransform rating_menu1, info_menu;

	GameObject info_btn, buttons;

	RectTransform rating_menu2;

	/// <summary>
	/// Raised by zapni_pocitanie when the star reveal ends and cleared by ukaz_buttons, so
	/// FixedUpdate acts on it once per raise.
	/// </summary>
	bool pocitanie_zapnute = false;
	int cas_anim;
	int score_anim;
	float frekvencia;

	/// <summary>
	/// Resting anchored positions of the three stars, saved in Start before the stars are moved up
	/// out of view, so the reveal can tween them back.
	/// </summary>
	Vector3 poloha_h1, poloha_h2, poloha_h3;

	RectTransform money1_txt, money2_txt, money3_txt;
	Vector2 poloha_money1, poloha_money2, poloha_money3;

	int nasobok = 100;
	int time_pre_score = 30;
	float frekvencia_pov = 0.04f;



	PlaySound ps;

	public static bool novy_hero_odomknuty = false;
	/// <summary>
	/// Original local scale of the buttons group, captured before Start shrinks it to zero;
	/// ukaz_buttons tweens back to it.
	/// </summary>
	Vector3 sc;
	TextMeshProUGUI ulohy_txt1,ulohy_txt2,ulohy_txt3,ulohy2_txt,  napis_txt, score_txt,time_txt, gems_txt, no_bike_txt;

	Transform vlajka;
	/// <summary>
	/// akt is the level's saved star string as read by zisti_pocet_ziskanych_hviezd; akt2 is set by
	/// vypocitaj_ulozny_string_hviezd to the stored string just before its merge, and starts as
	/// "000" for runs where no merge happens.
	/// </summary>
	string akt,akt2="000";
	/// <summary>
	/// Coin total at scene start; the animated counter in money_prid counts up from it.
	/// </summary>
	int peniaze_na_zac;
	TextMeshProUGUI peniaze_txt;
	int cinknutie;
	/// <summary>
	/// True while the info panel is shown. It is set before the test_level early return in
	/// info_menu_prid, so it becomes true there even though the panel does not move.
	/// </summary>
	public bool info_menu_vybehnute = false;

	void Start () {

		
		// A level number of 0 means none was set, so the scene's own level number is used instead;
		// the task lookups and saving below need a level.
		if (_menu.hrana_levelka == 0) {
			_menu.hrana_levelka = _moje.levelka_podla_sceny ();
		}
		

		// Taken before any coins are added this run; money_prid animates from this value.
		peniaze_na_zac = _menu.peniaze;


		novy_hero_odomknuty = false;
		pocet_hviezd = 0;
		pocet_ziskanych_hviezd = 0;
		hviezda1_ziskana = false;
		hviezda2_ziskana = false;
		hviezda3_ziskana = false;



		well_done = GameObject.Find ("well_done").GetComponent<RectTransform>();


		score_txt = transform.Find ("score_txt").GetComponent<TextMeshProUGUI>();
		ulohy_txt1 = transform.Find ("tit/ulohy_txt1").GetComponent<TextMeshProUGUI>();
		ulohy_txt2 = transform.Find ("tit/ulohy_txt2").GetComponent<TextMeshProUGUI>();
		ulohy_txt3 = transform.Find ("tit/ulohy_txt3").GetComponent<TextMeshProUGUI>();

		peniaze_txt = GameObject.Find ("Canvas/peniaze_txt").GetComponent<TextMeshProUGUI>();
		peniaze_txt.text = "<sprite=5>" + _menu.peniaze + "<sprite=0>";

		money1_txt = transform.Find ("tit/money1_txt").GetComponent<RectTransform>();
		money2_txt = transform.Find ("tit/money2_txt").GetComponent<RectTransform>();
		money3_txt = transform.Find ("tit/money3_txt").GetComponent<RectTransform>();

		// Positions are saved before the labels are sent to x 2600, so money_prid can slide each
		// one back with a bounce.
		poloha_money1 = money1_txt.anchoredPosition;
		poloha_money2 = money2_txt.anchoredPosition;
		poloha_money3 = money3_txt.anchoredPosition;

		LeanTween.moveX (money1_txt, 2600, 0);
		LeanTween.moveX (money2_txt, 2600, 0);
		LeanTween.moveX (money3_txt, 2600, 0);

		time_txt = transform.Find ("time_txt").GetComponent<TextMeshProUGUI>();
		napis_txt = transform.Find ("tit/napis_txt").GetComponent<TextMeshProUGUI>();
		gems_txt = transform.Find ("gems_txt").GetComponent<TextMeshProUGUI> ();
		buttons = transform.Find ("buttons").gameObject;
		sc = buttons.transform.localScale;
		// Zero-duration tweens act as immediate setters; the buttons stay invisible at scale zero
		// until ukaz_buttons pops them in.
		LeanTween.scale (buttons, Vector3.zero, 0);

		ps = transform.parent.Find ("gramec").GetComponent<PlaySound> ();

		hviezda1 = transform.Find ("tit/hviezdy/hviezda01").GetComponent<RectTransform> ();
		hviezda2 = transform.Find ("tit/hviezdy/hviezda02").GetComponent<RectTransform> ();
		hviezda3 = transform.Find ("tit/hviezdy/hviezda03").GetComponent<RectTransform> ();

		hviezda_pozadie1 = transform.Find ("tit/hviezdy/pozadie01").GetComponent<RectTransform> ();
		hviezda_pozadie2 = transform.Find ("tit/hviezdy/pozadie02").GetComponent<RectTransform> ();
		hviezda_pozadie3 = transform.Find ("tit/hviezdy/pozadie03").GetComponent<RectTransform> ();

		poloha_h1 = hviezda1.anchoredPosition;
		poloha_h2 = hviezda2.anchoredPosition;
		poloha_h3 = hviezda3.anchoredPosition;

		// Stars start high above the panel at eight times their size; the reveal moves them down
		// to their saved positions while scaling them to 1, so they drop and shrink into place.
		LeanTween.move (hviezda1, new Vector3 (-500, 1200, 0), 0);
		LeanTween.move (hviezda2, new Vector3 (0, 1200, 0), 0);
		LeanTween.move (hviezda3, new Vector3 (500, 1200, 0), 0);

		LeanTween.scale (hviezda1, Vector3.one * 8, 0);
		LeanTween.scale (hviezda2, Vector3.one * 8, 0);
		LeanTween.scale (hviezda3, Vector3.one * 8, 0);

		rating_menu1 = GameObject.Find ("Canvas/rating_menu1").GetComponent<RectTransform>();
		rating_menu2 = GameObject.Find ("Canvas/rating_menu2").GetComponent<RectTransform>();
		info_menu = GameObject.Find ("Canvas/info_menu").GetComponent<RectTransform>();

		info_btn = GameObject.Find ("Canvas/info_btn");
		ulohy2_txt= info_menu.Find("ulohy2_txt").GetComponent<TextMeshProUGUI>();


		gems_txt.gameObject.SetActive (false);

	}


	void FixedUpdate() {

		// Checking the flag here starts the button sequence on the next fixed step, outside the
		// tween callback that raised it.
		if (pocitanie_zapnute)
			animuj_pocitanie ();
	}

	void animuj_pocitanie () {
		ukaz_buttons();
	}

	/// <summary>
	/// Timed reveal that runs after the stars settle. It clears pocitanie_zapnute first so
	/// FixedUpdate does not call it again. Every delay is a multiple of k = 0.4: confetti at 0.8 s
	/// (only for flip quality 80 or more), the rating prompt or interstitial at 1.0 s, and the
	/// buttons at 1.6 s.
	/// </summary>
	void ukaz_buttons() {

		pocitanie_zapnute = false;

		time_txt.gameObject.SetActive (false);

		float k = 0.4f;

		LeanTween.delayedCall (0.1f, () => {
		});

		int podlevelka = vytvor_panka_skript.podlevelka;
		int levelka_x = _moje.levelka_podla_sceny ();



		// The rating prompt appears only on sub-level 6 and only while PlayerPrefs has no "rating"
		// key. Each rating answer below writes that key, so after any answer this branch falls
		// through to the interstitial, which is skipped when AppodealDemo.skript is null.
		LeanTween.delayedCall (2.5f * k, () => {

			if (podlevelka == 6 && !PlayerPrefs.HasKey ("rating")) {
				rating_menu1_prid ();
			}

			else {
				if (AppodealDemo.skript != null)
					AppodealDemo.skript.ukaz_interstitial ();
			}

			
		});
			



		if (flip_controller_skript.kvalita_flipu >= 80) {
			LeanTween.delayedCall (2f * k, () => {


				ps.zahraj_shot ("konfety");
				// vlajka is assigned in well_done_prid; this works because ukaz_buttons is only
				// reached through the reveal that well_done_prid starts.
				vlajka.Find ("particles_konfety").GetComponent<ParticleSystem> ().Play ();

			});
		}

		LeanTween.delayedCall (4 * k, () => {

			// The buttons jump to twice their scale and -30 degrees instantly, then tween back to
			// sc and 0 degrees over 0.3 s, with a screen shake and a sound.
			LeanTween.scale (buttons, sc*2, 0);
			LeanTween.rotateZ (buttons, -30, 0);

			LeanTween.scale (buttons, sc, 0.3f);
			LeanTween.rotateZ (buttons, 0, 0.3f);
			_menu.zemetrasenie (0.7f, 0.4f);

			ps.zahraj_shot ("hit03");

		});


	}

	/// <summary>
	/// Pays 10 coins per newly won star and animates the payout. Label 1 slides in when at least
	/// one star was won, label 2 when two were and label 3 when three were, 0.4 s apart. The labels
	/// follow the count, not which stars were won.
	/// </summary>
	void money_prid () {

		if (pocet_ziskanych_hviezd > 0) {
			LeanTween.moveX (money1_txt, poloha_money1.x, 0.7f).setEaseOutBounce ().setDelay (0.5f);
			LeanTween.delayedCall (2.5f, () => {
				ps.zahraj ("coin");
				LeanTween.scale(money1_txt.gameObject, Vector3.one * 1.3f, 0.2f).setLoopPingPong().setRepeat(2);
				LeanTween.scale(money2_txt.gameObject, Vector3.one * 1.3f, 0.2f).setLoopPingPong().setRepeat(2).setDelay(0.1f);
				LeanTween.scale(money3_txt.gameObject, Vector3.one * 1.3f, 0.2f).setLoopPingPong().setRepeat(2).setDelay(0.2f);	

				LeanTween.value (gameObject, peniaze_na_zac, _menu.peniaze, 1.5f).setOnUpdate ((float val) => {
					peniaze_txt.text = "<sprite=5>" + (int)val + "<sprite=0>";
				});

			});


			// At 4 s all three labels fade from alpha 1 to 0 over one second; this fade is only
			// scheduled when at least one star was won.
			LeanTween.delayedCall (4, () => {
				LeanTween.value (gameObject, 1, 0, 1f).setOnUpdate ((float val) => {
					money1_txt.GetComponent<TextMeshProUGUI> ().alpha = val;
					money2_txt.GetComponent<TextMeshProUGUI> ().alpha = val;
					money3_txt.GetComponent<TextMeshProUGUI> ().alpha = val;
				});

			});


		}

		if (pocet_ziskanych_hviezd > 1) {

			LeanTween.moveX (money2_txt, poloha_money2.x, 0.7f).setEaseOutBounce ().setDelay (0.9f);
		}
		if (pocet_ziskanych_hviezd > 2) {
			LeanTween.moveX (money3_txt, poloha_money3.x, 0.7f).setEaseOutBounce ().setDelay (1.3f);
		}


		// The total is raised immediately, before the delayed counter animation reads it.
		_menu.peniaze += pocet_ziskanych_hviezd*10;

	}

	/// <summary>
	/// Reveals the stars 0.4 s after well_done_prid. Stars owned before this run snap straight into
	/// place, and newly won stars fly in one after another. A star that was neither owned nor won
	/// gets a funny_tween on its background and its task text.
	/// </summary>
	void hviezdy_prid () {
		money_prid ();
		// Take akt2 before the merge call further down overwrites it. zapis_score already ran the
		// merge before this delayed call, so akt2 holds the string as it was before this run; in
		// test_level no merge runs and it stays "000".
		string akt_na_zac = akt2;



		// Each digit is "0" or "1" for stars 1 to 3; the string needs at least three characters or
		// Substring throws.
		if (akt_na_zac.Substring (0, 1) == "1") {

			LeanTween.move (hviezda1, poloha_h1, 0);
			LeanTween.scale (hviezda1, Vector3.one, 0);
		}

		if (akt_na_zac.Substring (1, 1) == "1") {

			LeanTween.move (hviezda2, poloha_h2, 0);
			LeanTween.scale (hviezda2, Vector3.one, 0);
		}

		if (akt_na_zac.Substring (2, 1) == "1") {

			LeanTween.move (hviezda3, poloha_h3, 0);
			LeanTween.scale (hviezda3, Vector3.one, 0);
		}





		// The gap between fly-ins is len*koeficient_casu = 0.495*0.3 ≈ 0.149 s, so star 2 starts
		// about 0.149 s and star 3 about 0.297 s after star 1.
		float len= 0.495f;
		float vacsikoeficient = 1;

		// With no new star there is nothing to wait for, so the button sequence is released at
		// once.
		if (pocet_ziskanych_hviezd == 0) {
			zapni_pocitanie ();
		}
		else {

			float koeficient = 1;
			float koeficient_casu = 0.3f;
			int pocet_animacii = 0;

			if (hviezda1_ziskana) {
				// Each fly-in completion shakes the screen and increments pocet_animacii; the
				// completion that makes it equal pocet_ziskanych_hviezd releases the button
				// sequence. The totals match because a flag is only true for a star that is also
				// counted.
				LeanTween.move (hviezda1, poloha_h1, 0.6f*koeficient).setOnComplete(() => {
					_menu.zemetrasenie (0.4f, 0.2f);
					pocet_animacii++;
					if (pocet_animacii == pocet_ziskanych_hviezd) { zapni_pocitanie (); }
				});
				LeanTween.rotateAroundLocal (hviezda1, Vector3.forward, 720, 1f*koeficient);
				LeanTween.scale (hviezda1, Vector3.one*vacsikoeficient, 0.9f*koeficient);
			}
			if (hviezda2_ziskana ) {
				LeanTween.move (hviezda2, poloha_h2, 0.6f*koeficient).setDelay(len*koeficient_casu).setOnComplete(()=>{_menu.zemetrasenie (0.4f, 0.2f);	pocet_animacii++;	if (pocet_animacii == pocet_ziskanych_hviezd) { zapni_pocitanie (); }});
				LeanTween.rotateAroundLocal(hviezda2, Vector3.forward , 720, 1f*koeficient).setDelay (len*koeficient_casu);
				LeanTween.scale (hviezda2, Vector3.one*vacsikoeficient, 0.9f*koeficient).setDelay (len*koeficient_casu);
			}
			if (hviezda3_ziskana ) {
				LeanTween.move(hviezda3,poloha_h3,0.6f).setDelay(len*2*koeficient_casu).setOnComplete(()=>{_menu.zemetrasenie (0.4f, 0.2f);	pocet_animacii++;	if (pocet_animacii == pocet_ziskanych_hviezd) { zapni_pocitanie (); }});
				LeanTween.rotateAroundLocal(hviezda3, Vector3.forward, 720,1f*koeficient).setDelay(len*2*koeficient_casu);
				LeanTween.scale (hviezda3, Vector3.one*vacsikoeficient, 0.9f*koeficient).setDelay(len*2*koeficient_casu);
			}


			if (pocet_animacii == pocet_ziskanych_hviezd) {
				zapni_pocitanie ();
			}


			// zapis_score has already merged this run's stars, so this second call loads the
			// merged string into akt2 and writes back the same value. That makes the "111" check
			// below see the stars after this run.
			vypocitaj_ulozny_string_hviezd ();

			// When all three stars are owned, from level 2 on, the Animator on one button is
			// swapped for a funny_tween: nakup_btn on sub-level 4, hero_btn on sub-levels 2 or 6.
			if (akt2 == "111" && _moje.levelka_podla_sceny () >= 2) {

				if (vytvor_panka_skript.podlevelka == 4) {

					Animator anim = buttons.transform.Find ("nakup_btn").GetComponent<Animator> ();
					anim.enabled = false;
					funny_tween ft = buttons.transform.Find ("nakup_btn").gameObject.AddComponent<funny_tween> ();
					ft.typ_animacie = 5;
				}
				if (vytvor_panka_skript.podlevelka == 2 || vytvor_panka_skript.podlevelka == 6) {

					Animator anim = buttons.transform.Find ("hero_btn").GetComponent<Animator> ();
					anim.enabled = false;
					funny_tween ft = buttons.transform.Find ("hero_btn").gameObject.AddComponent<funny_tween> ();
					ft.typ_animacie = 5;
				}

			
		
			}



		}



		// Highlights a task that is still open, meaning its star was neither owned before this run
		// nor won in it.
		if (hviezda1_ziskana == false && akt_na_zac.Substring (0, 1) == "0") {
			funny_tween ft = hviezda_pozadie1.gameObject.AddComponent<funny_tween> ();
			ft.typ_animacie = 4;

			funny_tween ft2 = ulohy_txt1.gameObject.AddComponent<funny_tween> ();
			ft2.typ_animacie = 5;
		}
		if (hviezda2_ziskana == false && akt_na_zac.Substring (1, 1) == "0" ) {
			funny_tween ft = hviezda_pozadie2.gameObject.AddComponent<funny_tween> ();
			ft.typ_animacie = 4;

			funny_tween ft2 = ulohy_txt2.gameObject.AddComponent<funny_tween> ();
			ft2.typ_animacie = 5;
		}
		if (hviezda3_ziskana == false && akt_na_zac.Substring (2, 1) == "0") {
			funny_tween ft = hviezda_pozadie3.gameObject.AddComponent<funny_tween> ();
			ft.typ_animacie = 4;

			funny_tween ft2 = ulohy_txt3.gameObject.AddComponent<funny_tween> ();
			ft2.typ_animacie = 5;
		}
	}


	/// <summary>
	/// Entry point when a level is won, called from outside. zisti_pocet_ziskanych_hviezd must run
	/// before zapis_score. It judges stars against the saved string, and once zapis_score merges
	/// this run's stars the digits read "1" and nothing would count as new.
	/// </summary>
	public void well_done_prid () {
		

		time_txt.text = "";
		score_txt.text = " " + (int)flip_controller_skript.body_za_flip;

		ps.zahraj_shot ("svih3");


		vlajka = GameObject.Find ("prvky/vlajka").transform;
		// Gives the lano6 body under prvky/vlajka a one-off push of 3000 along x.
		vlajka.Find ("lano6").GetComponent<Rigidbody> ().AddForce (Vector2.right*3000);
		info_btn.SetActive (false);
		zisti_pocet_ziskanych_hviezd(false);


		// The checks overwrite each other in rising order, so the highest threshold reached wins;
		// quality 65, for example, passes 40 and 60 and ends as "great flip!". On the level
		// numbered pocet_leveliek the last message replaces the text whatever the quality.
		napis_txt.text = "you did it!";
		if (flip_controller_skript.kvalita_flipu >= 40f) {
			napis_txt.text = "good flip!";
		}
		if (flip_controller_skript.kvalita_flipu >= 60f) {
			napis_txt.text = "great flip!";
		}
		if (flip_controller_skript.kvalita_flipu >= 80f) {
			napis_txt.text = "awesome flip!!!";
		}
		if (_menu.hrana_levelka == _menu.pocet_leveliek) {
			napis_txt.text = "new levels coming soon";
		}
		// Called after the last assignment, so only the chosen text passes through it.
		napis_txt.GetComponent<jazyky_skript>().preloz2();
		if (GameObject.Find ("Canvas/editor_btn")!=null)
		GameObject.Find ("Canvas/editor_btn").SetActive (false);

		// The panel slides to x 0 in 0.375 s, and the star reveal starts at 0.4 s, just after it
		// arrives.
		LeanTween.moveX (well_done, 0, 0.375f);
		LeanTween.delayedCall (0.4f, () => {
			hviezdy_prid ();
		});
			


		// Runs synchronously, before the delayed hviezdy_prid, which reads the akt2 value this
		// call leaves behind.
		zapis_score();

	}
		

	/// <summary>
	/// Stores the run. On a level other than _menu.levelka only the best score can rise and the
	/// stars are merged. On the level equal to levelka the score is stored, the stars are merged,
	/// _menu.spocitaj_score runs and levelka advances. In test_level nothing is written to
	/// pole_score, pole_hviezdy or disk.
	/// </summary>
	void zapis_score () {

		if (_menu.hrana_levelka == 0) {
			Debug.LogError ("hru neukladam - hrana levelka je 0!!!!!!!!!!!!!!!!!!");
		}
		int r = (int)flip_controller_skript.body_za_flip;

		if (_menu.hrana_levelka != _menu.levelka) {
			if (SceneManager.GetActiveScene ().name != "test_level") {
				// A stored score of 0 is left alone, and a nonzero one is replaced only by a
				// strictly greater score: stored 250 with r 260 becomes 260, while r 250 keeps
				// 250.
				if (_menu.pole_score [_menu.hrana_levelka - 1] != 0) {
					if (r > _menu.pole_score [_menu.hrana_levelka - 1]) {
						_menu.pole_score [_menu.hrana_levelka - 1] = r;
						napis_new_record = true;
					}
				}


				vypocitaj_ulozny_string_hviezd ();
			}
		}
		// ak som v novej levelke
		if (_menu.hrana_levelka == _menu.levelka) {
			if (SceneManager.GetActiveScene ().name != "test_level") {
				_menu.pole_score [_menu.levelka - 1] = r;

				vypocitaj_ulozny_string_hviezd ();

				zisti_noveho_hero ();

				// zvysim levelku ak som ju este nehral:
				_menu.levelka++;
				// scena_po_medziscene is set to "_menu" only on this first-clear path.
				_menu.scena_po_medziscene = "_menu";
			}
		}

		// Quest counters grow on every win, even in test_level. A flip count of 3 or more counts
		// toward the triple flip quest.
		_menu.quest_pocet_wins ++;
		_menu.quest_pocet_flipov += flip_controller_skript.pocet_flipov;

		if (flip_controller_skript.kvalita_flipu >= 80) {
			_menu.quest_pocet_awesome_flipov++;
		}

		if (flip_controller_skript.pocet_flipov >= 3) {
			_menu.quest_pocet_triple_flipov++;
		}


		// Keeps levelka within pocet_leveliek; clearing the last level pushes it one past, so it
		// is set back.
		if (_menu.levelka > _menu.pocet_leveliek) {
			print ("<color=red>max pocet leveliek prekroceny</color>");
			_menu.levelka = _menu.pocet_leveliek;
		}

		// Saving is skipped when no level number is known and in test_level.
		if (_menu.hrana_levelka != 0) {
			if (SceneManager.GetActiveScene ().name != "test_level") {
				_menu.uloz_hru ();
			}
		}



	}

	/// <summary>
	/// Merges this run's stars into the saved string digit by digit: a digit becomes "1" if it
	/// already was "1" or its star flag is set. Example: stored "010" with hviezda1_ziskana true
	/// gives "110". As a side effect, akt2 is left holding the string from before the merge.
	/// </summary>
	void vypocitaj_ulozny_string_hviezd () {

		akt2 = _menu.pole_hviezdy[_menu.hrana_levelka-1];
		string str="";

		if ((hviezda1_ziskana && akt2.Substring (0, 1) == "0") || (akt2.Substring (0, 1) == "1")) {
			str += "1";
		} else {
			str += "0";
		}
		if ((hviezda2_ziskana && akt2.Substring (1, 1) == "0") || (akt2.Substring (1, 1) == "1")) {
			str += "1";
		} else {
			str += "0";
		}
		if ((hviezda3_ziskana && akt2.Substring (2, 1) == "0") || (akt2.Substring (2, 1) == "1")) {
			str += "1";
		} else {
			str += "0";
		}

		_menu.pole_hviezdy [_menu.hrana_levelka - 1] = str;

	}

	/// <summary>
	/// Only forwards to _menu.spocitaj_score.
	/// </summary>
	void zisti_noveho_hero () {

		_menu.spocitaj_score ();
	}



	/// <summary>
	/// Called from the star fly-in callbacks, or directly when no star is won; FixedUpdate picks up
	/// the flag.
	/// </summary>
	void zapni_pocitanie () {
		pocitanie_zapnute = true;
	}


	/// <summary>
	/// Shows the first rating panel by moving it to x 0 and turns player control off; in test_level
	/// control is turned off but the panel stays hidden.
	/// </summary>
	public void rating_menu1_prid () {

		ovladanie2.zapni_ovladanie(false);

		if (SceneManager.GetActiveScene().name=="test_level") {
			return;
		}

		LeanTween.moveX (rating_menu1, 0, 0);
	}

	/// <summary>
	/// Hidden panels sit at x -6000, and each hide handler turns control back on.
	/// </summary>
	public void rating_menu1_odid () {
		ovladanie2.zapni_ovladanie(true);

		LeanTween.moveX (rating_menu1, -6000, 0);
	}

	/// <summary>
	/// Switches from the first rating panel to the second.
	/// </summary>
	public void rating_menu2_prid () {
		ovladanie2.zapni_ovladanie(false);

		rating_menu1_odid ();
		LeanTween.moveX (rating_menu2, 0, 0);
	}

	public void rating_menu2_odid () {
		ovladanie2.zapni_ovladanie(true);

		LeanTween.moveX (rating_menu2, -6000, 0);
	}




	/// <summary>
	/// Every answer writes "rating" = 1 and saves at once, so ukaz_buttons does not offer the
	/// prompt again.
	/// </summary>
	public void rating_menu1_no_click () {
		PlayerPrefs.SetInt ("rating", 1);
		PlayerPrefs.Save ();
		rating_menu1_odid ();
	}

	public void rating_menu2_never_click () {
		PlayerPrefs.SetInt ("rating", 1);
		PlayerPrefs.Save ();
		rating_menu2_odid ();
	}

	public void chod_na_google_play () {
		PlayerPrefs.SetInt ("rating", 1);
		PlayerPrefs.Save ();
		rating_menu1_odid ();

		string str = "market://details?id="+Application.identifier;

		print ("link: " + str);
		Application.OpenURL (str);
	}





	/// <summary>
	/// Fills in the task texts and shows the task panel. zisti_pocet_ziskanych_hviezd(true) writes
	/// the texts and then clears the star flags, so opening the panel before the landing wins
	/// nothing. In test_level only the flag is set and the panel does not move.
	/// </summary>
	public void info_menu_prid () {

		info_menu_vybehnute = true;

		if (SceneManager.GetActiveScene ().name == "test_level") {
			return;
		}


		zisti_pocet_ziskanych_hviezd (true);
		LeanTween.moveX (info_menu, 0, 0);
		info_btn.SetActive (false);

	}
	/// <summary>
	/// Hides the panel at x -6000 and brings the info button back.
	/// </summary>
	public void info_menu_odid () {
		info_menu_vybehnute = false;
		LeanTween.moveX (info_menu, -6000, 0);
		info_btn.SetActive (true);

	}



	/// <summary>
	/// Refreshes the task texts without moving any panel; the star flags are cleared in the same
	/// way.
	/// </summary>
	public void iba_vypis_info_menu () {
		zisti_pocet_ziskanych_hviezd (true);
	}


	/// <summary>
	/// Point threshold for a percentage, taken from flip_controller_skript.max_body_za_flip and
	/// cast to int, so any fraction is dropped (300.7 becomes 300).
	/// </summary>
	int body_za_percento (int percento) {
		return (int)flip_controller_skript.max_body_za_flip (percento);

	}
	/// <summary>
	/// For Hebrew and Arabic the digits are reversed, because zisti_ulohy12 marks the task labels
	/// right-to-left. Pre-reversing the digits keeps the number in normal order; 250 is stored as
	/// "052".
	/// </summary>
	string body_za_percento_string (int percento) {
		string str = body_za_percento (percento).ToString ();
				if (jazyky_skript.jazyk ==jazyky.hebrew || jazyky_skript.jazyk==jazyky.arabic) {
			str = reverse (str);
				}
		return str;
	}


	/// <summary>
	/// Builds the reversed string one character at a time from the end; "250" gives "052" and an
	/// empty string gives "".
	/// </summary>
	string reverse (string s) {
		string vysledny_string = "";
		for (int j = s.Length-1; j >= 0; j--) {
			vysledny_string += s.Substring (j, 1);
		}
		return vysledny_string;
	}



	/// <summary>
	/// The run's score cast to int, compared with the thresholds above.
	/// </summary>
	int body () {
		return (int)flip_controller_skript.body_za_flip;
	}


	/// <summary>
	/// Decides which stars this run newly won and writes the three task texts. Stars 1 and 2 are
	/// score thresholds handled by zisti_ulohy12; star 3 depends on the pair of level and
	/// sub-level. A flag is set only when that star's digit in the saved string is "0", so an owned
	/// star is not won twice. "Don't touch" and "don't break" tasks need a count of 0, and contact
	/// tasks need 1.
	/// </summary>
	void zisti_pocet_ziskanych_hviezd (bool iba_info_menu) {
		
		// Without a level number there is no saved string to read, so the flags and the count keep
		// their earlier values.
		if (_menu.hrana_levelka == 0) {
			return;
		}


		akt = _menu.pole_hviezdy [_menu.hrana_levelka - 1];
		int podlevelka = vytvor_panka_skript.podlevelka;
		int levelka_x = _moje.levelka_podla_sceny ();


		// A pair with no branch below (a level above 12, or a sub-level outside 1 to 6) sets no
		// flag and leaves the first two task texts unchanged.
		if (levelka_x == 1 && podlevelka == 1) {
			zisti_ulohy12 ();
			ulohy_txt3.text = "land on the bus";
			// Here the third star needs only 5 percent of the maximum points.
			if (body () >= body_za_percento (5) && akt.Substring (2, 1)=="0") {
				hviezda3_ziskana = true;
			}
		}
		if (levelka_x == 1 && podlevelka == 2) {
			zisti_ulohy12 ();
			ulohy_txt3.text = "do a flip";
			if (flip_controller_skript.pocet_flipov >= 1 && akt.Substring (2, 1)=="0") {
				hviezda3_ziskana = true;
			}
		}
		if (levelka_x == 1 && podlevelka == 3) {
			zisti_ulohy12 ();
			ulohy_txt3.text = "don't touch the ball";
			if (predmet_dotknuty_skript.doslo_ku_dotyku == 0 && akt.Substring (2, 1)=="0") {
				hviezda3_ziskana = true;
			}
		}
		if (levelka_x == 1 && podlevelka == 4) {
			zisti_ulohy12 ();
			ulohy_txt3.text = "land on the brown platform";
			if (predmet_dotknuty_skript.doslo_ku_dotyku == 1 && akt.Substring (2, 1)=="0") {
				hviezda3_ziskana = true;
			}
		}
		if (levelka_x == 1 && podlevelka == 5) {
			zisti_ulohy12 ();
			ulohy_txt3.text = "don't touch the box";
			if (predmet_dotknuty_skript.doslo_ku_dotyku == 0 && akt.Substring (2, 1)=="0") {
				hviezda3_ziskana = true;
			}
		}
		if (levelka_x == 1 && podlevelka == 6) {
			zisti_ulohy12 ();
			ulohy_txt3.text = "get the star";
			if (pocet_hviezd > 0 && akt.Substring (2, 1)=="0") {
				hviezda3_ziskana = true;
			}
		}


		if (levelka_x == 2 && podlevelka == 1) {
			zisti_ulohy12 ();
			ulohy_txt3.text = "get the apple";
			if (predmet_dotknuty_skript.doslo_ku_dotyku == 1 && akt.Substring (2, 1)=="0") {
				hviezda3_ziskana = true;
			}
		}
		if (levelka_x == 2 && podlevelka == 2) {
			zisti_ulohy12 ();
			ulohy_txt3.text = "do a double flip";
			if (flip_controller_skript.pocet_flipov >= 2 && akt.Substring (2, 1)=="0") {
				hviezda3_ziskana = true;
			}
		}
		if (levelka_x == 2 && podlevelka == 3) {
			zisti_ulohy12 ();
			ulohy_txt3.text = "don't touch the barel";
			if (predmet_dotknuty_skript.doslo_ku_dotyku == 0 && akt.Substring (2, 1)=="0") {
				hviezda3_ziskana = true;
			}
		}
		if (levelka_x == 2 && podlevelka == 4) {
			zisti_ulohy12 ();
			ulohy_txt3.text = "do a double flip";
			if (flip_controller_skript.pocet_flipov >= 2 && akt.Substring (2, 1)=="0") {
				hviezda3_ziskana = true;
			}
		}
		if (levelka_x == 2 && podlevelka == 5) {
			zisti_ulohy12 ();
			ulohy_txt3.text = "touch the flag";
			if (predmet_dotknuty_skript.doslo_ku_dotyku == 1 && akt.Substring (2, 1)=="0") {
				hviezda3_ziskana = true;
			}
		}
		if (levelka_x == 2 && podlevelka == 6) {
			zisti_ulohy12 ();
			ulohy_txt3.text = "get the star";
			if (pocet_hviezd > 0 && akt.Substring (2, 1)=="0") {
				hviezda3_ziskana = true;
			}
		}


		if (levelka_x == 3 && podlevelka == 1) {
			zisti_ulohy12 ();
			ulohy_txt3.text = "don't break the bottle";
			if (flip_controller_skript.pocet_rozbiti == 0 && akt.Substring (2, 1)=="0") {
				hviezda3_ziskana = true;
			}
		}
		if (levelka_x == 3 && podlevelka == 2) {
			zisti_ulohy12 ();
			ulohy_txt3.text = "land on the yellow platform";
			if (predmet_dotknuty_skript.doslo_ku_dotyku == 1 && akt.Substring (2, 1)=="0") {
				hviezda3_ziskana = true;
			}
		}
		if (levelka_x == 3 && podlevelka == 3) {
			zisti_ulohy12 ();
			ulohy_txt3.text = "don't touch the box";
			if (predmet_dotknuty_skript.doslo_ku_dotyku == 0 && akt.Substring (2, 1)=="0") {
				hviezda3_ziskana = true;
			}
		}
		if (levelka_x == 3 && podlevelka == 4) {
			zisti_ulohy12 ();
			ulohy_txt3.text = "get the star";
			if (pocet_hviezd > 0 && akt.Substring (2, 1)=="0") {
				hviezda3_ziskana = true;
			}
		}
		if (levelka_x == 3 && podlevelka == 5) {
			zisti_ulohy12 ();
			ulohy_txt3.text = "touch the flag";
			if (predmet_dotknuty_skript.doslo_ku_dotyku == 1 && akt.Substring (2, 1)=="0") {
				hviezda3_ziskana = true;
			}
		}
		if (levelka_x == 3 && podlevelka == 6) {
			zisti_ulohy12 ();
			ulohy_txt3.text = "get 2 stars";
			if (pocet_hviezd >= 2 && akt.Substring (2, 1)=="0") {
				hviezda3_ziskana = true;
			}
		}


		if (levelka_x == 4 && podlevelka == 1) {
			zisti_ulohy12 ();
			ulohy_txt3.text = "don't touch the rings";
			if (predmet_dotknuty_skript.doslo_ku_dotyku == 0 && akt.Substring (2, 1)=="0") {
				hviezda3_ziskana = true;
			}
		}
		if (levelka_x == 4 && podlevelka == 2) {
			zisti_ulohy12 ();
			ulohy_txt3.text = "touch the ball";
			if (predmet_dotknuty_skript.doslo_ku_dotyku == 1 && akt.Substring (2, 1)=="0") {
				hviezda3_ziskana = true;
			}
		}
		if (levelka_x == 4 && podlevelka == 3) {
			zisti_ulohy12 ();
			ulohy_txt3.text = "get the star";
			if (pocet_hviezd > 0 && akt.Substring (2, 1)=="0") {
				hviezda3_ziskana = true;
			}
		}
		if (levelka_x == 4 && podlevelka == 4) {
			zisti_ulohy12 ();
			ulohy_txt3.text = "touch the flag";
			if (predmet_dotknuty_skript.doslo_ku_dotyku == 1 && akt.Substring (2, 1)=="0") {
				hviezda3_ziskana = true;
			}
		}
		if (levelka_x == 4 && podlevelka == 5) {
			zisti_ulohy12 ();
			ulohy_txt3.text = "do a triple flip";
			if (flip_controller_skript.pocet_flipov >= 3 && akt.Substring (2, 1)=="0") {
				hviezda3_ziskana = true;
			}
		}
		if (levelka_x == 4 && podlevelka == 6) {
			zisti_ulohy12 ();
			ulohy_txt3.text = "land through basket";
			// Both touch trackers must report contact for this task.
			if (predmet_dotknuty_skript.doslo_ku_dotyku == 1 && predmet_dotknuty_skript2.doslo_ku_dotyku == 1 && akt.Substring (2, 1)=="0") {
				hviezda3_ziskana = true;
			}
		}


		if (levelka_x == 5 && podlevelka == 1) {
			zisti_ulohy12 ();
			ulohy_txt3.text = "don't break the bottle";
			if (flip_controller_skript.pocet_rozbiti == 0 && akt.Substring (2, 1)=="0") {
				hviezda3_ziskana = true;
			}
		}
		if (levelka_x == 5 && podlevelka == 2) {
			zisti_ulohy12 ();
			ulohy_txt3.text = "get the star";
			if (pocet_hviezd > 0 && akt.Substring (2, 1)=="0") {
				hviezda3_ziskana = true;
			}
		}
		if (levelka_x == 5 && podlevelka == 3) {
			zisti_ulohy12 ();
			ulohy_txt3.text = "touch the flag";
			if (predmet_dotknuty_skript.doslo_ku_dotyku == 1 && akt.Substring (2, 1)=="0") {
				hviezda3_ziskana = true;
			}
		}
		if (levelka_x == 5 && podlevelka == 4) {
			zisti_ulohy12 ();
			ulohy_txt3.text = "do a double flip";
			if (flip_controller_skript.pocet_flipov >= 2 && akt.Substring (2, 1)=="0") {
				hviezda3_ziskana = true;
			}
		}
		if (levelka_x == 5 && podlevelka == 5) {
			zisti_ulohy12 ();
			ulohy_txt3.text = "get the star";
			if (pocet_hviezd > 0 && akt.Substring (2, 1)=="0") {
				hviezda3_ziskana = true;
			}
		}
		if (levelka_x == 5 && podlevelka == 6) {
			zisti_ulohy12 ();
			ulohy_txt3.text = "don't touch the cactus";
			if (predmet_dotknuty_skript.doslo_ku_dotyku == 0 && akt.Substring (2, 1)=="0") {
				hviezda3_ziskana = true;
			}
		}


		if (levelka_x == 6 && podlevelka == 1) {
			zisti_ulohy12 ();
			ulohy_txt3.text = "don't touch the box";
			if (predmet_dotknuty_skript.doslo_ku_dotyku == 0 && akt.Substring (2, 1)=="0") {
				hviezda3_ziskana = true;
			}
		}
		if (levelka_x == 6 && podlevelka == 2) {
			zisti_ulohy12 ();
			ulohy_txt3.text = "touch the flag";
			if (predmet_dotknuty_skript.doslo_ku_dotyku == 1 && akt.Substring (2, 1)=="0") {
				hviezda3_ziskana = true;
			}
		}
		if (levelka_x == 6 && podlevelka == 3) {
			zisti_ulohy12 ();
			ulohy_txt3.text = "get the star";
			if (pocet_hviezd > 0 && akt.Substring (2, 1)=="0") {
				hviezda3_ziskana = true;
			}
		}
		if (levelka_x == 6 && podlevelka == 4) {
			zisti_ulohy12 ();
			ulohy_txt3.text = "do a double flip";
			if (flip_controller_skript.pocet_flipov >= 2 && akt.Substring (2, 1)=="0") {
				hviezda3_ziskana = true;
			}
		}
		if (levelka_x == 6 && podlevelka == 5) {
			zisti_ulohy12 ();
			ulohy_txt3.text = "land on the\nyellow platform";
			if (predmet_dotknuty_skript.doslo_ku_dotyku == 1 && akt.Substring (2, 1)=="0") {
				hviezda3_ziskana = true;
			}
		}
		if (levelka_x == 6 && podlevelka == 6) {
			zisti_ulohy12 ();
			ulohy_txt3.text = "don't touch the bush";
			if (predmet_dotknuty_skript.doslo_ku_dotyku == 0 && akt.Substring (2, 1)=="0") {
				hviezda3_ziskana = true;
			}
		}



		if (levelka_x == 7 && podlevelka == 1) {
			zisti_ulohy12 ();
			ulohy_txt3.text = "land on the platform";
			if (predmet_dotknuty_skript.doslo_ku_dotyku == 1 && akt.Substring (2, 1)=="0") {
				hviezda3_ziskana = true;
			}
		}
		if (levelka_x == 7 && podlevelka == 2) {
			zisti_ulohy12 ();
			ulohy_txt3.text = "don't touch any box";
			if (predmet_dotknuty_skript.doslo_ku_dotyku == 0 && akt.Substring (2, 1)=="0") {
				hviezda3_ziskana = true;
			}
		}
		if (levelka_x == 7 && podlevelka == 3) {
			zisti_ulohy12 ();
			ulohy_txt3.text = "do a double flip";
			if (flip_controller_skript.pocet_flipov >= 2 && akt.Substring (2, 1)=="0") {
				hviezda3_ziskana = true;
			}
		}
		if (levelka_x == 7 && podlevelka == 4) {
			zisti_ulohy12 ();
			ulohy_txt3.text = "break the bottle";
			if (flip_controller_skript.pocet_rozbiti >= 1 && akt.Substring (2, 1)=="0") {
				hviezda3_ziskana = true;
			}
		}
		if (levelka_x == 7 && podlevelka == 5) {
			zisti_ulohy12 ();
			ulohy_txt3.text = "get the star";
			if (pocet_hviezd >= 1 && akt.Substring (2, 1)=="0") {
				hviezda3_ziskana = true;
			}
		}
		if (levelka_x == 7 && podlevelka == 6) {
			zisti_ulohy12 ();
			ulohy_txt3.text = "do a triple flip";
			if (flip_controller_skript.pocet_flipov >= 3 && akt.Substring (2, 1)=="0") {
				hviezda3_ziskana = true;
			}
		}


		if (levelka_x == 8 && podlevelka == 1) {
			zisti_ulohy12 ();
			ulohy_txt3.text = "don't touch the barel";
			if (predmet_dotknuty_skript.doslo_ku_dotyku == 0 && akt.Substring (2, 1)=="0") {
				hviezda3_ziskana = true;
			}
		}
		if (levelka_x == 8 && podlevelka == 2) {
			zisti_ulohy12 ();
			ulohy_txt3.text = "get the star";
			if (pocet_hviezd >= 1 && akt.Substring (2, 1)=="0") {
				hviezda3_ziskana = true;
			}
		}
		if (levelka_x == 8 && podlevelka == 3) {
			zisti_ulohy12 ();
			ulohy_txt3.text = "don't touch the bush";
			if (predmet_dotknuty_skript.doslo_ku_dotyku == 0 && akt.Substring (2, 1)=="0") {
				hviezda3_ziskana = true;
			}
		}
		if (levelka_x == 8 && podlevelka == 4) {
			zisti_ulohy12 ();
			ulohy_txt3.text = "do a double flip";
			if (flip_controller_skript.pocet_flipov >= 2 && akt.Substring (2, 1)=="0") {
				hviezda3_ziskana = true;
			}
		}
		if (levelka_x == 8 && podlevelka == 5) {
			zisti_ulohy12 ();
			ulohy_txt3.text = "do a triple flip";
			if (flip_controller_skript.pocet_flipov >= 3 && akt.Substring (2, 1)=="0") {
				hviezda3_ziskana = true;
			}
		}
		if (levelka_x == 8 && podlevelka == 6) {
			zisti_ulohy12 ();
			ulohy_txt3.text = "get the star";
			if (pocet_hviezd >= 1 && akt.Substring (2, 1)=="0") {
				hviezda3_ziskana = true;
			}
		}


		if (levelka_x == 9 && podlevelka == 1) {
			zisti_ulohy12 ();
			ulohy_txt3.text = "land on airplane";
			if (predmet_dotknuty_skript.doslo_ku_dotyku == 1 && akt.Substring (2, 1)=="0") {
				hviezda3_ziskana = true;
			}
		}
		if (levelka_x == 9 && podlevelka == 2) {
			zisti_ulohy12 ();
			ulohy_txt3.text = "don't touch the box";
			if (predmet_dotknuty_skript.doslo_ku_dotyku == 0 && akt.Substring (2, 1)=="0") {
				hviezda3_ziskana = true;
			}
		}
		if (levelka_x == 9 && podlevelka == 3) {
			zisti_ulohy12 ();
			ulohy_txt3.text = "get the star";
			if (pocet_hviezd >= 1 && akt.Substring (2, 1)=="0") {
				hviezda3_ziskana = true;
			}
		}
		if (levelka_x == 9 && podlevelka == 4) {
			zisti_ulohy12 ();
			ulohy_txt3.text = "touch the flag";
			if (predmet_dotknuty_skript.doslo_ku_dotyku == 1 && akt.Substring (2, 1)=="0") {
				hviezda3_ziskana = true;
			}
		}
		if (levelka_x == 9 && podlevelka == 5) {
			zisti_ulohy12 ();
			ulohy_txt3.text = "don't break the bottle";
			if (flip_controller_skript.pocet_rozbiti == 0 && akt.Substring (2, 1)=="0") {
				hviezda3_ziskana = true;
			}
		}
		if (levelka_x == 9 && podlevelka == 6) {
			zisti_ulohy12 ();
			ulohy_txt3.text = "get both stars";
			if (pocet_hviezd >= 2 && akt.Substring (2, 1)=="0") {
				hviezda3_ziskana = true;
			}
		}


		if (levelka_x == 10 && podlevelka == 1) {
			zisti_ulohy12 ();
			ulohy_txt3.text = "don't touch any box";
			if (predmet_dotknuty_skript.doslo_ku_dotyku == 0 && akt.Substring (2, 1)=="0") {
				hviezda3_ziskana = true;
			}
		}
		if (levelka_x == 10 && podlevelka == 2) {
			zisti_ulohy12 ();
			ulohy_txt3.text = "don't touch the rings";
			if (predmet_dotknuty_skript.doslo_ku_dotyku == 0 && akt.Substring (2, 1)=="0") {
				hviezda3_ziskana = true;
			}
		}
		if (levelka_x == 10 && podlevelka == 3) {
			zisti_ulohy12 ();
			ulohy_txt3.text = "get the star";
			if (pocet_hviezd >= 1 && akt.Substring (2, 1)=="0") {
				hviezda3_ziskana = true;
			}
		}
		if (levelka_x == 10 && podlevelka == 4) {
			zisti_ulohy12 ();
			ulohy_txt3.text = "don't touch the ball";
			if (predmet_dotknuty_skript.doslo_ku_dotyku == 0 && akt.Substring (2, 1)=="0") {
				hviezda3_ziskana = true;
			}
		}
		if (levelka_x == 10 && podlevelka == 5) {
			zisti_ulohy12 ();
			ulohy_txt3.text = "do a double flip";
			if (flip_controller_skript.pocet_flipov >= 2 && akt.Substring (2, 1)=="0") {
				hviezda3_ziskana = true;
			}
		}
		if (levelka_x == 10 && podlevelka == 6) {
			zisti_ulohy12 ();
			ulohy_txt3.text = "get the star";
			if (pocet_hviezd >= 1 && akt.Substring (2, 1)=="0") {
				hviezda3_ziskana = true;
			}
		}


		if (levelka_x == 11 && podlevelka == 1) {
			zisti_ulohy12 ();
			ulohy_txt3.text = "get the star";
			if (pocet_hviezd >= 1 && akt.Substring (2, 1)=="0") {
				hviezda3_ziskana = true;
			}
		}
		if (levelka_x == 11 && podlevelka == 2) {
			zisti_ulohy12 ();
			ulohy_txt3.text = "don't break the bottle";
			if (flip_controller_skript.pocet_rozbiti == 0 && akt.Substring (2, 1)=="0") {
				hviezda3_ziskana = true;
			}
		}
		if (levelka_x == 11 && podlevelka == 3) {
			zisti_ulohy12 ();
			ulohy_txt3.text = "do a triple flip";
			if (flip_controller_skript.pocet_flipov >= 3 && akt.Substring (2, 1)=="0") {
				hviezda3_ziskana = true;
			}
		}
		if (levelka_x == 11 && podlevelka == 4) {
			zisti_ulohy12 ();
			ulohy_txt3.text = "land on the WC";
			if (predmet_dotknuty_skript.doslo_ku_dotyku == 1 && akt.Substring (2, 1)=="0") {
				hviezda3_ziskana = true;
			}
		}
		if (levelka_x == 11 && podlevelka == 5) {
			zisti_ulohy12 ();
			ulohy_txt3.text = "get the star";
			if (pocet_hviezd >= 1 && akt.Substring (2, 1)=="0") {
				hviezda3_ziskana = true;
			}
		}
		if (levelka_x == 11 && podlevelka == 6) {
			zisti_ulohy12 ();
			ulohy_txt3.text = "do a quad flip";
			if (flip_controller_skript.pocet_flipov >= 4 && akt.Substring (2, 1)=="0") {
				hviezda3_ziskana = true;
			}
		}


		if (levelka_x == 12 && podlevelka == 1) {
			zisti_ulohy12 ();
			ulohy_txt3.text = "don't touch the furniture";
			if (predmet_dotknuty_skript.doslo_ku_dotyku == 0 && akt.Substring (2, 1)=="0") {
				hviezda3_ziskana = true;
			}
		}
		if (levelka_x == 12 && podlevelka == 2) {
			zisti_ulohy12 ();
			ulohy_txt3.text = "get the star";
			if (pocet_hviezd >= 1 && akt.Substring (2, 1)=="0") {
				hviezda3_ziskana = true;
			}
		}
		if (levelka_x == 12 && podlevelka == 3) {
			zisti_ulohy12 ();
			ulohy_txt3.text = "don't touch the box";
			if (predmet_dotknuty_skript.doslo_ku_dotyku == 0 && akt.Substring (2, 1)=="0") {
				hviezda3_ziskana = true;
			}
		}
		if (levelka_x == 12 && podlevelka == 4) {
			zisti_ulohy12 ();
			ulohy_txt3.text = "get the orange";
			if (predmet_dotknuty_skript.doslo_ku_dotyku == 1 && akt.Substring (2, 1)=="0") {
				hviezda3_ziskana = true;
			}
		}
		if (levelka_x == 12 && podlevelka == 5) {
			zisti_ulohy12 ();
			ulohy_txt3.text = "don't touch the barel";
			if (predmet_dotknuty_skript.doslo_ku_dotyku == 0 && akt.Substring (2, 1)=="0") {
				hviezda3_ziskana = true;
			}
		}
		if (levelka_x == 12 && podlevelka == 6) {
			zisti_ulohy12 ();
			ulohy_txt3.text = "get the star";
			if (pocet_hviezd >= 1 && akt.Substring (2, 1)=="0") {
				hviezda3_ziskana = true;
			}
		}


		// The third task text is translated once, after whichever branch chose it.
		ulohy_txt3.GetComponent<jazyky_skript>().preloz2();

		if (iba_info_menu == true) {
			print ("<color=red>POZOR!!!!! chyba- sem sa nemal program dostat!!!</color>");
			// the info menu only shows the tasks: no star is won before the landing
			hviezda1_ziskana = hviezda2_ziskana = hviezda3_ziskana = false;
	}









		// The count repeats the "0" digit check, so it equals the number of flags set above.
		// Example: saved "100" and a score past both level-1 thresholds set only hviezda2_ziskana,
		// giving 1.
		pocet_ziskanych_hviezd = 0;

		if (hviezda1_ziskana && akt.Substring (0, 1)=="0") {
			pocet_ziskanych_hviezd ++;
		}
		if (hviezda2_ziskana && akt.Substring (1, 1)=="0") {
			pocet_ziskanych_hviezd ++;
		}
		if (hviezda3_ziskana && akt.Substring (2, 1)=="0") {
			pocet_ziskanych_hviezd ++;
		}

	}

	/// <summary>
	/// Writes the two score tasks and sets flags 1 and 2. The template "100 points" is translated
	/// first and its "100" is then replaced with the level's threshold, so the translated template
	/// must still contain "100". Thresholds in percent are 50 and 70 on level 1, 60 and 80 on
	/// levels 2 to 7, and 70 and 85 from level 8 up; a level below 1 keeps "100" and sets no flag.
	/// </summary>
	void zisti_ulohy12 () {



		int levelka_x = _moje.levelka_podla_sceny ();


		ulohy_txt1.text = "100 points";
		ulohy_txt2.text = "100 points";
		ulohy_txt1.GetComponent<jazyky_skript>().preloz2();
		ulohy_txt2.GetComponent<jazyky_skript>().preloz2();

		if (levelka_x == 1) {
			ulohy_txt1.text = ulohy_txt1.text.Replace ("100", body_za_percento_string(50));
			ulohy_txt2.text = ulohy_txt2.text.Replace ("100", body_za_percento_string(70));

			if (body () >= body_za_percento (50) && akt.Substring (0,1)=="0") {
			hviezda1_ziskana = true;
			}
			if (body () >= body_za_percento (70) && akt.Substring (1,1)=="0") {
			hviezda2_ziskana = true;
			}
		}

		if (levelka_x >= 2 && levelka_x <= 7) {
			ulohy_txt1.text = ulohy_txt1.text.Replace ("100", body_za_percento_string(60));
			ulohy_txt2.text = ulohy_txt2.text.Replace ("100", body_za_percento_string(80));

			if (body () >= body_za_percento (60)&& akt.Substring (0,1)=="0") {
				hviezda1_ziskana = true;
			}
			if (body () >= body_za_percento (80)&& akt.Substring (1,1)=="0") {
				hviezda2_ziskana = true;
			}
		}

		if (levelka_x >= 8) {
			ulohy_txt1.text = ulohy_txt1.text.Replace ("100", body_za_percento_string(70));
			ulohy_txt2.text = ulohy_txt2.text.Replace ("100", body_za_percento_string(85));

			if (body () >= body_za_percento (70)&& akt.Substring (0,1)=="0") {
				hviezda1_ziskana = true;
			}
			if (body () >= body_za_percento (85)&& akt.Substring (1,1)=="0") {
				hviezda2_ziskana = true;
			}
		}
		// Right-to-left layout for these two labels goes together with the reversed digits from
		// body_za_percento_string.
		if (jazyky_skript.jazyk == jazyky.hebrew || jazyky_skript.jazyk == jazyky.arabic) {
			ulohy_txt1.isRightToLeftText = true;
			ulohy_txt2.isRightToLeftText = true;
		}
	}




}
