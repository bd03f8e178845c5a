/*
 * Runs the in-level screen. Start caches UI objects found by path, fades a full-screen cover out,
 * and begins loading a second copy of the current scene in the background, which
 * aktivuj_tuto_scenu later swaps in for a restart or for the next level in the same scene.
 * zavolaj_well_done and failed_prid set static flags that stop cas_hry and steer the keyboard
 * shortcuts; they also update the _menu.zivoty display, the quest bars and the ads. The pause,
 * skip, quest, double and boost menus slide in and out by tweening their X position. Money, levels
 * and boost counts live in static fields of _menu, which these handlers change and then save with
 * _menu.uloz_hru; every price is derived from increasing_costs.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using TMPro;

public class _game : MonoBehaviour {

	PlaySound ps;
	RectTransform zakrytie;

	/// <summary>
	/// spusti_hru always sets Time.timeScale back to this value, not to whatever scale was in force
	/// before, so normal play runs at 1.8 times real time.
	/// </summary>
	public static float original_timescale=1.8f;
	public static float slow_timescale=0.6f;

	RectTransform options_menu;
	RectTransform options_poz;

	RectTransform failed;


	RectTransform skip_menu;
	RectTransform boost_menu;

	RectTransform quest_menu;

	RectTransform double_menu;

	/// <summary>
	/// Static, so they survive a scene reload; Start clears both. zavolaj_well_done returns at once
	/// if either is already set, and FixedUpdate stops counting cas_hry while either is true.
	/// </summary>
	public static bool well_done_vybehlo=false;
	public static bool failed_vybehlo=false;

	public static float cas_hry=0;

	TextMeshProUGUI time_txt;
	TextMeshProUGUI level_txt;
	TextMeshProUGUI napoveda_txt;

	bool options_menu_prislo=false;

	TextMeshProUGUI zivoty_txt;

	Transform prvky;

	GameObject nakup_menu;


	/// <summary>
	/// Set when the quest, double or boost menu opens. It is cleared only in the completion
	/// callback of the slide-out tween, so it stays set for the 0.3 s exit animation.
	/// </summary>
	public static bool ovladanie_zakazane=false;

	/// <summary>
	/// Static and not reset in Start, so it counts failures in a row across restarts; only
	/// zavolaj_well_done sets it back to 0.
	/// </summary>
	public static int pocet_failed_za_sebou=0;

	/// <summary>
	/// Each quest's progress as a fraction from 0 to 1, clamped to 1, filled in by
	/// nastav_quest_menu and read later by get_reward_btn_click.
	/// </summary>
	public float progress_pocet_flipov;
	public float progress_pocet_win;
	public float progress_pocet_awesome;
	public float progress_pocet_triple;

	RectTransform pocet_flipov_podbar;
	RectTransform pocet_win_podbar;
	RectTransform pocet_awesome_podbar;
	RectTransform pocet_triple_podbar;

	GameObject quest_btn;
	/// <summary>
	/// World Y of the quest button, read before the button is deactivated; nastav_quest_menu tweens
	/// the button back to it after get_reward_btn_click has moved it far down.
	/// </summary>
	float quest_btn_y;
	GameObject double_btn;
	GameObject boost_btn;
	GameObject boost_btn_text;

	GameObject jump_speed_switch_btn;
	GameObject flip_speed_switch_btn;
	GameObject slow_motion_switch_btn;


	/// <summary>
	/// Values of _menu.levelka from which the boost, quest and double buttons appear; on exactly
	/// that level the button also gets a funny_tween pulse.
	/// </summary>
	int ukazanie_boost_btn=7;
	int ukazanie_quest_btn=10;
	int ukazanie_double_btn=13;


	// Use this for initialization
	void Start () {

		cas_hry=0;
		prvky = GameObject.Find("prvky").transform;

		_menu.ukaz_hned_levelky = true;

		well_done_vybehlo=false;
		failed_vybehlo=false;

		ps = GameObject.Find("Canvas/gramec").GetComponent<PlaySound>();

		options_menu=GameObject.Find("options_menu").GetComponent<RectTransform>();
		skip_menu=GameObject.Find("skip_menu").GetComponent<RectTransform>();
		boost_menu=GameObject.Find("boost_menu").GetComponent<RectTransform>();

		quest_menu=GameObject.Find("quest_menu").GetComponent<RectTransform>();

		double_menu=GameObject.Find("double_menu").GetComponent<RectTransform>();

		options_poz = GameObject.Find("options_pozadie").GetComponent<RectTransform>();

		failed=  GameObject.Find("Canvas/failed").GetComponent<RectTransform>();


		time_txt=  GameObject.Find("Canvas/time_txt").GetComponent<TextMeshProUGUI>();

		level_txt=  GameObject.Find("Canvas/level_txt").GetComponent<TextMeshProUGUI>();


		napoveda_txt=  GameObject.Find("Canvas/napoveda_txt").GetComponent<TextMeshProUGUI>();


		nakup_menu = GameObject.Find("Canvas_nakup/nakup_menu");




		// Shows the scene's level number and vytvor_panka_skript.podlevelka joined by a dash.
		level_txt.text = " "+_moje.levelka_podla_sceny() + "-" + vytvor_panka_skript.podlevelka;

		zakrytie=GameObject.Find("Canvas_zakrytie").transform.Find("zakrytie").GetComponent<RectTransform>();
		// The zero-length alpha tween makes the cover fully opaque at once, and its completion
		// starts melodia2.
		zakrytie.gameObject.SetActive(true);
		LeanTween.alpha(zakrytie,1,0).setOnComplete(()=>{
			zahraj_melodiu2();
		});

		// Delay before the 2 s fade-out of the cover: 0.2 s, or 1 s in the scene named test_level.
		float cas=0.2f;
		if(SceneManager.GetActiveScene().name=="test_level"){
			cas=1f;
		}


		// When the fade finishes, the cover and the options menu are deactivated, and the banner
		// is shown only if an AppodealDemo instance exists.
		LeanTween.alpha(zakrytie,0,2).setDelay(cas).setOnComplete(()=>{
			zakrytie.gameObject.SetActive(false);
			options_menu.gameObject.SetActive(false);




			if(AppodealDemo.skript!=null){
				AppodealDemo.skript.ukaz_banner();
			}

		});




		zivoty_txt=  GameObject.Find("Canvas/zivoty_txt").GetComponent<TextMeshProUGUI>();
		// If the no_ads key exists, two sprites are shown instead of the _menu.zivoty count.
		if(PlayerPrefs.HasKey("no_ads")==false){
			zivoty_txt.text = "<sprite=3>"+_menu.zivoty;
		}else{
			zivoty_txt.text = "<sprite=3><sprite=2>";

		}

		pocet_flipov_podbar=GameObject.Find("Canvas/quest_menu/pocet_flipov_bar/podbar").GetComponent<RectTransform>();
		pocet_win_podbar=GameObject.Find("Canvas/quest_menu/pocet_win_bar/podbar").GetComponent<RectTransform>();
		pocet_awesome_podbar=GameObject.Find("Canvas/quest_menu/pocet_awesome_bar/podbar").GetComponent<RectTransform>();
		pocet_triple_podbar=GameObject.Find("Canvas/quest_menu/pocet_triple_bar/podbar").GetComponent<RectTransform>();

		quest_btn=GameObject.Find("Canvas/quest_btn");
		// The Y value is read here, before the SetActive(false) a few lines down.
		quest_btn_y=quest_btn.transform.position.y;

		if(_menu.levelka==ukazanie_quest_btn){
			funny_tween ft = quest_btn.AddComponent<funny_tween>();
			ft.typ_animacie=5;
		}

		// The quest and double buttons always start hidden; nastav_quest_menu and
		// zavolaj_well_done decide later whether to show them.
		quest_btn.SetActive(false);

		double_btn=GameObject.Find("Canvas/double_btn");
		if(_menu.levelka==ukazanie_double_btn){
			funny_tween ft = double_btn.AddComponent<funny_tween>();
			ft.typ_animacie=5;
		}
		double_btn.SetActive(false);



		boost_btn=GameObject.Find("Canvas/boost_btn");

		jump_speed_switch_btn=boost_menu.transform.Find("jump_speed_switch_btn").gameObject;
		flip_speed_switch_btn=boost_menu.transform.Find("flip_speed_switch_btn").gameObject;
		slow_motion_switch_btn=boost_menu.transform.Find("slow_motion_switch_btn").gameObject;

		if(_menu.levelka==ukazanie_boost_btn){
			funny_tween ft = boost_btn.AddComponent<funny_tween>();
			ft.typ_animacie=5;
		}


		boost_btn_text=GameObject.Find("Canvas/boost_btn/pocet_obr/text");

		// Unlike the other two buttons, the boost button stays visible from its threshold level
		// on.
		if(_menu.levelka<ukazanie_boost_btn){
			boost_btn.SetActive(false);
		}


		// Starts the background reload into _menu.ao3, which aktivuj_tuto_scenu depends on.
		// nastav_boost_menu runs after the switch buttons and boost_btn_text have been found
		// above.
		nacitaj_tuto_scenu();

		nastav_boost_menu();


		// Cleared here because this static may still be true from a menu left open before the
		// scene reload.
		ovladanie_zakazane=false;

	}

	void FixedUpdate(){
		if(well_done_vybehlo==false && failed_vybehlo==false){
			// Game time counts real seconds: each fixed step adds its length divided by the time
			// scale in force, so at the default 1.8 a level time of 18 gives 10 and slow motion does
			// not rescale the time already played. It freezes once either end screen is up, keeping
			// the final time.
			cas_hry += Time.fixedDeltaTime/Time.timeScale;
		}

	}

	// Update is called once per frame
	void Update () {
		if(Input.GetKeyDown(KeyCode.Space)){

			// Space continues after a win or restarts after a failure. The second test excludes a
			// win so that one press never does both.
			if(well_done_vybehlo==true){
				continue_btn_click();
			}

			if(failed_vybehlo==true && well_done_vybehlo==false){
				restart_btn_click();
			}

		}

		// Escape or P toggles the pause menu, based on options_menu_prislo.
		if(Input.GetKeyDown(KeyCode.Escape) || Input.GetKeyDown(KeyCode.P)){
			if(options_menu_prislo==false){
				options_menu_prid();
			}else{
				options_menu_odid();
			}
		}

		// R restarts at any moment, even mid-play, by activating the preloaded copy of this scene.
		if(Input.GetKeyDown(KeyCode.R)){
			restart_btn_click();
		}


	}

	public void zavolaj_well_done(){

		// Blocks a second win and a win after a failure, so the rewards below are given at most
		// once per level.
		if(well_done_vybehlo==true || failed_vybehlo==true){
			return;
		}

		well_done_vybehlo=true;

		time_txt.gameObject.SetActive(false);

		_menu.zemetrasenie(0.4f, 0.12f);

		// The music switches from melodia2 to melodia3 one second after the win.
		LeanTween.delayedCall(1,()=>{
			ps.zastav("melodia2");
			zahraj_melodiu3();
		});

		pocet_failed_za_sebou=0;

		// Runs before the star check below, which reads well_done_skript.pocet_ziskanych_hviezd.
		GameObject.Find("Canvas").transform.Find("well_done").GetComponent<well_done_skript>().well_done_prid();


		nastav_quest_menu();


		// The double button shows only if at least one star was earned, _menu.levelka has reached
		// 13, and the pole_hviezdy entry for the level just played (index hrana_levelka-1) equals
		// "111".
		if(well_done_skript.pocet_ziskanych_hviezd>0
			&& _menu.levelka>=ukazanie_double_btn
			&& _menu.pole_hviezdy[_menu.hrana_levelka-1]=="111"){
			double_btn.SetActive(true);
			LeanTween.moveX(double_btn.GetComponent<RectTransform>(),-76,0.5f).setDelay(1);
		}


		// _menu.zivoty is refilled at once, but the counter redraws 3 s later plus the 2 s delay
		// inside animuj_zivoty_well_done. Example: levelka 8 and hrana_levelka 7 refill;
		// hrana_levelka 5 does not.
		if(_menu.hrana_levelka==_menu.levelka-1
			&& PlayerPrefs.HasKey("no_ads")==false){
			dopln_zivoty();
			LeanTween.delayedCall(3,()=>{
				animuj_zivoty_well_done();
			});
		}

	}

	public static void dopln_zivoty(){
		_menu.zivoty=_menu.start_zivoty;
	}








	/// <summary>
	/// spusti_hru runs first, which sets the time scale back to normal and also sets the two
	/// flip_controller_skript tutorial flags.
	/// </summary>
	public void options_menu_prid(){//spauza


		spusti_hru();
		ovladanie2.zapni_ovladanie(false);




		options_menu_prislo=true;
		options_menu.gameObject.SetActive(true);
		// The two zero-length tweens leave the background at half alpha whatever its earlier
		// value.
		LeanTween.alpha(options_poz,0,0);
		LeanTween.alpha(options_poz,0.5f,0);
		LeanTween.moveX(options_menu,0,0);

		// Disables the win and fail button groups so they cannot be pressed under the menu.
		buttony_aktivne(false);


		LeanTween.delayedCall(0.1f,()=>{
			// Pausing is delayed by 0.1 s so the menu tweens above can run before Time.timeScale
			// drops to 0; a menu closed by then is not paused.
			if(options_menu_prislo){
				zastav_hru();
			}
		});


	}

	/// <summary>
	/// Reverses options_menu_prid: the menu goes back to X -1600 and is deactivated, the end-screen
	/// buttons are re-enabled, and time and sound resume.
	/// </summary>
	public void options_menu_odid(){
		ovladanie2.zapni_ovladanie(true);

		options_menu_prislo=false;
		LeanTween.moveX(options_menu,-1600,0);
		options_menu.gameObject.SetActive(false);
		buttony_aktivne(true);

		spusti_hru();
	}

	public void buttony_aktivne(bool pravda){
		// GameObject.Find only returns active objects, so a hidden win or fail screen is skipped
		// rather than changed.
		if(GameObject.Find("well_done")!=null && GameObject.Find("well_done").transform.Find("buttons")!=null){
			GameObject.Find("well_done").transform.Find("buttons").gameObject.SetActive(pravda);
		}
		if(GameObject.Find("failed")!=null && GameObject.Find("failed").transform.Find("buttons")!=null){
			GameObject.Find("failed").transform.Find("buttons").gameObject.SetActive(pravda);
		}
	}


	/// <summary>
	/// A time scale of 0 stops physics and scaled time; the volume is set to 0 for the listener as
	/// a whole.
	/// </summary>
	public static void zastav_hru(){
		Time.timeScale=0;
		AudioListener.volume = 0;
	}

	/// <summary>
	/// Also sets tutorial_zablokovany and clears tutorial on flip_controller_skript, so every
	/// resume path changes those flags too.
	/// </summary>
	public static void spusti_hru(){
		flip_controller_skript.tutorial_zablokovany=true;
		flip_controller_skript.tutorial=false;
		Time.timeScale=original_timescale;
		AudioListener.volume = 1;
	}













	public void failed_prid(string s){

		// Example of the counter: the 3rd failure opens the skip menu, the 5th delays the buttons,
		// and the 15th does both.
		pocet_failed_za_sebou++;

		if(pocet_failed_za_sebou % 3 ==0){
			skip_menu_prid();
		}


		float cas=0;
		// On every fifth failure the buttons arrive 3 s late, and the interstitial is requested
		// 0.5 s before they do.
		if(pocet_failed_za_sebou % 5 == 0){

			cas=3.0f;

			if(AppodealDemo.skript!=null){
				LeanTween.delayedCall(cas-0.5f, ()=>{
					AppodealDemo.skript.ukaz_interstitial();
				});
			}

		}


		// The buttons jump below the screen and then snap to -377 after cas seconds; both tweens
		// have zero length.
		LeanTween.moveY(failed.Find("buttons").GetComponent<RectTransform>(),-2000,0);
		LeanTween.moveY(failed.Find("buttons").GetComponent<RectTransform>(),-377,0).setDelay(cas);


		GameObject.Find("Canvas").transform.Find("well_done").GetComponent<well_done_skript>().info_menu_odid();

		if(GameObject.Find("Canvas/editor_btn")!=null){
			GameObject.Find("Canvas/editor_btn").SetActive(false);
		}


		Awesome2DCamera awe = Camera.main.GetComponent<Awesome2DCamera>();


		// Over 2 s, the camera's offset moves toward 0.2 up and velkost moves toward 5.
		LeanTween.value(gameObject, awe.offset, Vector3.up*0.2f, 2).setOnUpdate(
			(Vector3 vec_val ) => {
				awe.offset=vec_val;
		});
		LeanTween.value(gameObject, awe.velkost, 5, 2).setOnUpdate(
			(float val ) => {
				awe.velkost=val;
		});




		// Saves unless hrana_levelka is 0.
		if(_menu.hrana_levelka!=0){
			_menu.uloz_hru();
		}



		// Does not subtract from _menu.zivoty; it only redraws whatever value is stored there.
		if(PlayerPrefs.HasKey("no_ads")==false){
			animuj_zivoty_failed();
		}


		if(GameObject.Find("Canvas/hviezdicky")!=null){
			GameObject.Find("Canvas/hviezdicky").SetActive(false);
		}



		print("failed_prid()");
		failed.gameObject.SetActive(true);
		failed_vybehlo=true;
		time_txt.gameObject.SetActive(false);


		LeanTween.moveX(failed,0,0.75f);

		// The hero button pulses only after level 24, and only when _menu.typ is 1.
		if(_menu.hrana_levelka>24 && _menu.typ==1){
			funny_tween ft =  GameObject.Find("failed/buttons/hero_btn").AddComponent<funny_tween>();
			ft.typ_animacie=5;
		}



		ps.zahraj_shot("svih3");



		// An empty s keeps the existing napis_txt text. Any other text replaces it and is then
		// passed through jazyky_skript.preloz2.
		if(s!=String.Empty){
			failed.Find("napis_txt").GetComponent<TextMeshProUGUI>().text=s;
			failed.Find("napis_txt").GetComponent<jazyky_skript>().preloz2();
		}
	}



	void animuj_zivoty_failed(){



		// The count is redrawn and the particles play in the completion callback, after the 1 s
		// delay and the ping-pong.
		LeanTween.scale(zivoty_txt.gameObject,Vector3.one*1,0.2f).setDelay(1).setLoopPingPong(1).setOnComplete(()=>{
			zivoty_txt.text = "<sprite=3>"+_menu.zivoty;

			zivoty_txt.transform.Find("particles_zivoty_failed").GetComponent<ParticleSystem>().Play();


		});

	}

	public void animuj_zivoty_well_done(){


		// The counter shrinks to 0 and grows back, and the new count and sound appear when that
		// finishes.
		LeanTween.scale(zivoty_txt.gameObject,Vector3.one*0,0.2f).setDelay(2).setLoopPingPong(1).setOnComplete(()=>{
			zivoty_txt.text = "<sprite=3>"+_menu.zivoty;
			ps.zahraj_shot("positivewin");
			zivoty_txt.transform.Find("particles_zivoty").GetComponent<ParticleSystem>().Play();
		});

	}





	public void continue_btn_click(){
		spusti_hru();


		print("<color=yellow>_menu.podlevelka(_menu.hrana_levelka) : "+_menu.podlevelka(_menu.hrana_levelka)+"</color>");

		// While _menu.podlevelka of the current level is below 6, the next level reuses this
		// scene, so the preloaded copy is activated. Otherwise a new scene is loaded through the
		// intermediate scene, and past pocet_leveliek it wraps to level 1.
		if(_menu.podlevelka(_menu.hrana_levelka)<6){
			_menu.hrana_levelka++;
			aktivuj_tuto_scenu();
		}else{
			_menu.hrana_levelka++;

			if(_menu.hrana_levelka>_menu.pocet_leveliek ){
				_menu.hrana_levelka=1;
			}

			_menu.scena_po_medziscene = _menu.nazov_sceny_podla_lev(_menu.hrana_levelka);
			spusti_nacitanu_scenu();
		
		}


	}









	public static int increasing_costs(){
		// The base price for each stage. Stage 2 gives 20+40=60, so a skip costs 60, a quest pays
		// 60/4=15 (integer division), and a boost pack costs 120.
		return 20 + _menu.stage(_menu.levelka)*20;

	}



	public void skip_menu_prid(){
		skip_menu.Find("ok_skip_btn/text").GetComponent<TextMeshProUGUI>().text = "<sprite=5>"+increasing_costs();
		LeanTween.moveX(skip_menu,0,0.3f);
	}

	public void skip_menu_odid(){
		LeanTween.moveX(skip_menu,-9000,0.3f);


	}


	public void ok_skip_btn_click(){
		// _menu.levelka advances only when the level skipped is the highest one reached. The game
		// is saved before continue_btn_click moves on.
		if(_menu.peniaze>= increasing_costs()){
			_menu.peniaze-=increasing_costs();

			if(_menu.hrana_levelka==_menu.levelka){
				_menu.levelka++;
			}

			_menu.uloz_hru();
			continue_btn_click();
		}else{
			// Without enough money, the purchase menu opens instead.
			nakup_menu.GetComponent<nakup_menu_skript>().nakup_menu_prid();
		}

	}



	public void quest_menu_prid(){
		ovladanie_zakazane=true;
		nastav_quest_menu();

		LeanTween.moveX(quest_menu,0,0.3f);
	}

	public void quest_menu_odid(){
		LeanTween.moveX(quest_menu,-9000,0.3f).setOnComplete(()=>{
			ovladanie_zakazane=false;
		});;


	}


	public void nastav_quest_menu(){
		// Each bar's fill width is the parent bar width times the clamped ratio. Example: 7 of 20
		// flips gives 0.35, so a 400-wide bar fills to 140.
		progress_pocet_flipov=((float)_menu.quest_pocet_flipov)/_menu.quest_pocet_flipov_max;
		if(progress_pocet_flipov>1){
			progress_pocet_flipov=1;
		}

		Vector2 vec = new Vector2(pocet_flipov_podbar.parent.GetComponent<RectTransform>().sizeDelta.x * progress_pocet_flipov, pocet_flipov_podbar.parent.GetComponent<RectTransform>().sizeDelta.y);

		LeanTween.size(pocet_flipov_podbar,vec,0);

		progress_pocet_win=((float)_menu.quest_pocet_wins)/_menu.quest_pocet_wins_max;
		if(progress_pocet_win>1){
			progress_pocet_win=1;
		}

		vec = new Vector2(pocet_win_podbar.parent.GetComponent<RectTransform>().sizeDelta.x * progress_pocet_win, pocet_win_podbar.parent.GetComponent<RectTransform>().sizeDelta.y);
		LeanTween.size(pocet_win_podbar,vec,0);


		progress_pocet_awesome=((float)_menu.quest_pocet_awesome_flipov)/_menu.quest_pocet_awesome_flipov_max;
		if(progress_pocet_awesome>1){
			progress_pocet_awesome=1;
		}

		vec = new Vector2(pocet_awesome_podbar.parent.GetComponent<RectTransform>().sizeDelta.x * progress_pocet_awesome, pocet_awesome_podbar.parent.GetComponent<RectTransform>().sizeDelta.y);
		LeanTween.size(pocet_awesome_podbar,vec,0);



		progress_pocet_triple=((float)_menu.quest_pocet_triple_flipov)/_menu.quest_pocet_triple_flipov_max;
		if(progress_pocet_triple>1){
			progress_pocet_triple=1;
		}

		vec = new Vector2(pocet_triple_podbar.parent.GetComponent<RectTransform>().sizeDelta.x * progress_pocet_triple, pocet_triple_podbar.parent.GetComponent<RectTransform>().sizeDelta.y);
		LeanTween.size(pocet_triple_podbar,vec,0);




		// The quest reward is a quarter of increasing_costs, the same amount get_reward_btn_click
		// pays.
		pocet_flipov_podbar.parent.Find("text_cena").GetComponent<TextMeshProUGUI>().text = "<sprite=5>"+increasing_costs()/4;
		pocet_win_podbar.parent.Find("text_cena").GetComponent<TextMeshProUGUI>().text = "<sprite=5>"+increasing_costs()/4;
		pocet_awesome_podbar.parent.Find("text_cena").GetComponent<TextMeshProUGUI>().text = "<sprite=5>"+increasing_costs()/4;
		pocet_triple_podbar.parent.Find("text_cena").GetComponent<TextMeshProUGUI>().text = "<sprite=5>"+increasing_costs()/4;




		GameObject get_reward_btn =  GameObject.Find("Canvas/quest_menu").transform.Find("get_reward_btn").gameObject;
		// Hidden first, then shown again below if any quest is complete and unclaimed.
		get_reward_btn.SetActive(false);


		if(
			(progress_pocet_flipov==1 &&PlayerPrefs.HasKey("quest_pocet_flipov_vyber")==false)
			||(progress_pocet_win==1 && PlayerPrefs.HasKey("quest_pocet_wins_vyber")==false)
			||(progress_pocet_awesome==1 && PlayerPrefs.HasKey("quest_pocet_awesome_flipov_vyber")==false)
			||(progress_pocet_triple==1 && PlayerPrefs.HasKey("quest_pocet_triple_flipov_vyber")==false)){
			get_reward_btn.SetActive(true);

			// The pulse is added once while a reward is pending.
			if(quest_btn.GetComponent<funny_tween>()==null){
				funny_tween ft = quest_btn.AddComponent<funny_tween>();
				ft.typ_animacie=5;
			}
		}



		// A quest counts as claimed when its _vyber key exists, whatever value the key holds; a
		// claimed quest's bar is hidden.
		if(PlayerPrefs.HasKey("quest_pocet_flipov_vyber")==true){
			pocet_flipov_podbar.parent.gameObject.SetActive(false);
		}

		if(PlayerPrefs.HasKey("quest_pocet_wins_vyber")==true){
			pocet_win_podbar.parent.gameObject.SetActive(false);
		}

		if(PlayerPrefs.HasKey("quest_pocet_awesome_flipov_vyber")==true){
			pocet_awesome_podbar.parent.gameObject.SetActive(false);
		}

		if(PlayerPrefs.HasKey("quest_pocet_triple_flipov_vyber")==true){
			pocet_triple_podbar.parent.gameObject.SetActive(false);
		}





		// The quest button shows while any quest is open from its own level on, back at its height
		// after a claim, and it is always hidden once all four quests are claimed.
		if(			PlayerPrefs.HasKey("quest_pocet_flipov_vyber")==false
			||PlayerPrefs.HasKey("quest_pocet_wins_vyber")==false
			||PlayerPrefs.HasKey("quest_pocet_awesome_flipov_vyber")==false
			||PlayerPrefs.HasKey("quest_pocet_triple_flipov_vyber")==false){
			if(_menu.levelka>=ukazanie_quest_btn){
				quest_btn.SetActive(true);
				LeanTween.moveY(quest_btn,quest_btn_y,0.5f).setDelay(0.5f);
				LeanTween.moveX(quest_btn.GetComponent<RectTransform>(),73,0.5f).setDelay(0.5f);
			}else{
				quest_btn.SetActive(false);
			}
		}else{
			quest_btn.SetActive(false);
		}







	}



	public void get_reward_btn_click(){



		// Uses the progress values from the last nastav_quest_menu, which quest_menu_prid runs
		// before the menu opens. Every complete, unclaimed quest pays in one click.
		if(progress_pocet_flipov==1 && PlayerPrefs.HasKey("quest_pocet_flipov_vyber")==false){

			_menu.pripocitaj_a_animuj_nakupene_peniaze(increasing_costs()/4);
			PlayerPrefs.SetInt("quest_pocet_flipov_vyber",1);
		}

		if(progress_pocet_win==1 && PlayerPrefs.HasKey("quest_pocet_wins_vyber")==false){

			_menu.pripocitaj_a_animuj_nakupene_peniaze(increasing_costs()/4);
			PlayerPrefs.SetInt("quest_pocet_wins_vyber",1);
		}

		if(progress_pocet_awesome==1 && PlayerPrefs.HasKey("quest_pocet_awesome_flipov_vyber")==false){

			_menu.pripocitaj_a_animuj_nakupene_peniaze(increasing_costs()/4);
			PlayerPrefs.SetInt("quest_pocet_awesome_flipov_vyber",1);
		}
		if(progress_pocet_triple==1 && PlayerPrefs.HasKey("quest_pocet_triple_flipov_vyber")==false){

			_menu.pripocitaj_a_animuj_nakupene_peniaze(increasing_costs()/4);
			PlayerPrefs.SetInt("quest_pocet_triple_flipov_vyber",1);
		}




		// Moves the quest button off screen; nastav_quest_menu, run 0.5 s later, brings it back if
		// any quest is still open.
		LeanTween.moveX(quest_btn,-150,0.5f);
		LeanTween.moveY(quest_btn,-15000,0.5f).setDelay(0.5f);


		PlayerPrefs.Save();

		LeanTween.delayedCall(0.5f,()=>{
			nastav_quest_menu();
		});


	}











	public void double_menu_prid(){
		ovladanie_zakazane=true;
		LeanTween.moveX(double_menu,0,0.3f);
	}

	public void double_menu_odid(){
		LeanTween.moveX(double_menu,-9000,0.3f).setOnComplete(()=>{
			ovladanie_zakazane=false;
		});;


	}

	public void double_btn_click(){
		double_menu_prid();
	}

	public void double_ok_click(){

		// The internet check is skipped if no purchase menu was found; the rewarded ad is
		// requested under the tag "double" either way.
		if(nakup_menu!=null){
			nakup_menu.GetComponent<nakup_menu_skript>().cekni_internet();
		}

		AppodealDemo.skript.ukaz_rewarded("double");

	}

	public void vykonaj_double(){
		// After 1.5 s it adds 30 money, closes the double menu and hides the double button, so the
		// offer is taken once per win.
		LeanTween.delayedCall(1.5f,()=>{
			ps.zahraj("coin");
			_menu.pripocitaj_a_animuj_nakupene_peniaze(30);
			double_menu_odid();

			double_btn.SetActive(false);
		});
	}











	public void boost_menu_prid(){
		ovladanie_zakazane=true;
		nastav_boost_menu();

		LeanTween.moveX(boost_menu,0,0.3f);
	}

	public void boost_menu_odid(){
		LeanTween.moveX(boost_menu,-9000,0.3f).setOnComplete(()=>{
			ovladanie_zakazane=false;
		});;


	}

	/// <summary>
	/// Static and only flipped by the switch buttons, so the choice survives scene reloads; it is
	/// not written to PlayerPrefs here.
	/// </summary>
	public static bool jump_speed_switch=true;
	public static bool flip_speed_switch=true;
	public static bool slow_motion_switch=true;


	public void nastav_boost_menu(){

		// The counts are zeroed for switched-off boosts so the badge shows only boosts that will
		// be used. Example: jump 3 on, flip 2 off, slow 0 shows 3.
		int uvazujem_jump = _menu.pocet_boost_jump;
		int uvazujem_flip = _menu.pocet_boost_flip;
		int uvazujem_slow = _menu.pocet_boost_slow;

		if(jump_speed_switch==false){
			uvazujem_jump=0;
		}

		if(flip_speed_switch==false){
			uvazujem_flip=0;
		}

		if(slow_motion_switch==false){
			uvazujem_slow=0;
		}



		// A switch button is hidden when its boost count is 0, whatever the switch state is.
		if(_menu.pocet_boost_jump==0){
			jump_speed_switch_btn.gameObject.SetActive(false);
		}else{
			jump_speed_switch_btn.gameObject.SetActive(true);
		}

		if(_menu.pocet_boost_flip==0){
			flip_speed_switch_btn.gameObject.SetActive(false);
		}else{
			flip_speed_switch_btn.gameObject.SetActive(true);
		}

		if(_menu.pocet_boost_slow==0){
			slow_motion_switch_btn.gameObject.SetActive(false);
		}else{
			slow_motion_switch_btn.gameObject.SetActive(true);
		}




		boost_btn_text.GetComponent<TextMeshProUGUI>().text=""+(uvazujem_flip+uvazujem_jump+uvazujem_slow);

		// Each boost pack costs twice increasing_costs.
		boost_menu.Find("jump_speed_btn/text_cena").GetComponent<TextMeshProUGUI>().text = "<sprite=5>"+increasing_costs()*2;
		boost_menu.Find("flip_speed_btn/text_cena").GetComponent<TextMeshProUGUI>().text = "<sprite=5>"+increasing_costs()*2;
		boost_menu.Find("slow_motion_btn/text_cena").GetComponent<TextMeshProUGUI>().text = "<sprite=5>"+increasing_costs()*2;


		boost_menu.Find("jump_speed_btn/pocet_obr/text").GetComponent<TextMeshProUGUI>().text = _menu.pocet_boost_jump.ToString();
		boost_menu.Find("flip_speed_btn/pocet_obr/text").GetComponent<TextMeshProUGUI>().text = _menu.pocet_boost_flip.ToString();
		boost_menu.Find("slow_motion_btn/pocet_obr/text").GetComponent<TextMeshProUGUI>().text = _menu.pocet_boost_slow.ToString();



		// Exactly one of the play and pause icons is active, and the buy button is tinted with one
		// of two fixed colours.
		jump_speed_switch_btn.transform.Find("obr_play").gameObject.SetActive(jump_speed_switch);
		jump_speed_switch_btn.transform.Find("obr_pause").gameObject.SetActive(!jump_speed_switch);

		if(jump_speed_switch==true){
			boost_menu.Find("jump_speed_btn").GetComponent<Image>().color=_moje.hex_color("0CD278FF");
		}else{
			boost_menu.Find("jump_speed_btn").GetComponent<Image>().color=_moje.hex_color("3E3E3EFF");
		}


		flip_speed_switch_btn.transform.Find("obr_play").gameObject.SetActive(flip_speed_switch);
		flip_speed_switch_btn.transform.Find("obr_pause").gameObject.SetActive(!flip_speed_switch);

		if(flip_speed_switch==true){
			boost_menu.Find("flip_speed_btn").GetComponent<Image>().color=_moje.hex_color("0CD278FF");
		}else{
			boost_menu.Find("flip_speed_btn").GetComponent<Image>().color=_moje.hex_color("3E3E3EFF");
		}

		slow_motion_switch_btn.transform.Find("obr_play").gameObject.SetActive(slow_motion_switch);
		slow_motion_switch_btn.transform.Find("obr_pause").gameObject.SetActive(!slow_motion_switch);

		if(slow_motion_switch==true){
			boost_menu.Find("slow_motion_btn").GetComponent<Image>().color=_moje.hex_color("0CD278FF");
		}else{
			boost_menu.Find("slow_motion_btn").GetComponent<Image>().color=_moje.hex_color("3E3E3EFF");
		}


	}



	public void jump_speed_switch_btn_click(){
		// Toggling only flips the flag and redraws the menu; no counts change.
		jump_speed_switch=!jump_speed_switch;
		nastav_boost_menu();

	}
	public void flip_speed_switch_btn_click(){
		flip_speed_switch=!flip_speed_switch;
		nastav_boost_menu();
		
	}
	public void slow_motion_switch_btn_click(){
		slow_motion_switch=!slow_motion_switch;
		nastav_boost_menu();
		
	}






	public void jump_speed_btn_click(){

		// Pays by passing a negative amount to pripocitaj_a_animuj_nakupene_peniaze and adds 3
		// uses. Without enough money, the purchase menu opens instead.
		if(_menu.peniaze>= increasing_costs()*2){


			_menu.pripocitaj_a_animuj_nakupene_peniaze(-2*increasing_costs());

			_menu.pocet_boost_jump+=3;
			_menu.uloz_hru();
			nastav_boost_menu();
			boost_menu.Find("jump_speed_btn/pocet_obr/particles_pocet").GetComponent<ParticleSystem>().Play();
			ps.zahraj_shot("respawn");
		}else{
			nakup_menu.GetComponent<nakup_menu_skript>().nakup_menu_prid();
		}


	}
	public void flip_speed_btn_click(){

		if(_menu.peniaze>= increasing_costs()*2){


			_menu.pripocitaj_a_animuj_nakupene_peniaze(-2*increasing_costs());

			_menu.pocet_boost_flip+=3;
			_menu.uloz_hru();
			nastav_boost_menu();
			boost_menu.Find("flip_speed_btn/pocet_obr/particles_pocet").GetComponent<ParticleSystem>().Play();
			ps.zahraj_shot("respawn");
		}else{
			nakup_menu.GetComponent<nakup_menu_skript>().nakup_menu_prid();
		}

	}
	public void slow_motion_btn_click(){

		if(_menu.peniaze>= increasing_costs()*2){

			_menu.pripocitaj_a_animuj_nakupene_peniaze(-2*increasing_costs());

			_menu.pocet_boost_slow+=3;
			_menu.uloz_hru();
			nastav_boost_menu();
			boost_menu.Find("slow_motion_btn/pocet_obr/particles_pocet").GetComponent<ParticleSystem>().Play();
			ps.zahraj_shot("respawn");

			// Buying slow motion also sets slow_motion_pre_tento_level on flip_controller_skript.
			flip_controller_skript.slow_motion_pre_tento_level=true;
		}else{
			nakup_menu.GetComponent<nakup_menu_skript>().nakup_menu_prid();
		}

	}















	/// <summary>
	/// Each of these sets flags on _menu, and scena_po_medziscene names the scene that follows
	/// _scene_medzi.
	/// </summary>
	public void menu_btn_click(){
		spusti_hru();
		_menu.prave_odomknuta_nova_strana=true;
		_menu.scena_po_medziscene="_menu";
		spusti_nacitanu_scenu();



	}


	public void privacy_btn_click(){
		spusti_hru();
		_menu.ukaz_privacy=true;
		_menu.scena_po_medziscene="_menu";
		spusti_nacitanu_scenu();

	}

	public void hero_btn_click(){
		_menu.prave_odomknuta_nova_strana=true;
		spusti_hru();
		_menu.ukaz_hned_hero_menu=true;
		_menu.ukaz_hned_levelky=false;
		_menu.scena_po_medziscene="_menu";
		spusti_nacitanu_scenu();


	}


	public void restart_btn_click(){
		spusti_hru();
		aktivuj_tuto_scenu();
	}


	public void zahraj_melodiu2(){
		ps.zahraj("melodia2");
	}

	public void zahraj_melodiu3(){
		ps.zahraj("melodia3");
	}
	
	private bool neparna_levelka(){
		bool uvazujem=true;
		// True when the scene's level number is odd.
		if(_moje.levelka_podla_sceny()%2==1){
			uvazujem=true;
		}else{
			uvazujem=false;
		}
		return uvazujem;
	}

	IEnumerator AsynchronousLoad(string scene)
    {
        yield return null;
        
        // Activation is disabled, so isDone stays false and the loop keeps waiting until something
        // sets _menu.ao2.allowSceneActivation.
        _menu.ao2 = SceneManager.LoadSceneAsync(scene);
        _menu.ao2.allowSceneActivation = false;
        
        while (!_menu.ao2.isDone)
        {
            yield return null;
        }
  
        

    }

	public void spusti_nacitanu_scenu(){
		// The cover is set to alpha 0, activated, and faded in over 0.5 s; only then is
		// _scene_medzi loaded.
		LeanTween.alpha(zakrytie, 0, 0);
		zakrytie.gameObject.SetActive(true);
		LeanTween.alpha(zakrytie, 1, 0.5f).setOnComplete(()=>{

			SceneManager.LoadScene("_scene_medzi");

		});

	}



	public void exituj_game(){
		_menu.exituj2();
	}


	public void ukaz_rewarded_click(){
		AppodealDemo.skript.ukaz_rewarded("zarob");
	}



	public void editor_btn_click(){
		_menu.scena_po_medziscene = "level_editor";
		spusti_nacitanu_scenu();

	}

	public void ukaz_napovedu(string s){
		napoveda_txt.text=s;

		// Cancels any tweens still running on the hint, so a new hint resets the timing. The hint
		// slides to -11 in 0.5 s, then after 5 s moves back to 104 over 2 s.
		LeanTween.cancel(napoveda_txt.GetComponent<RectTransform>());

		LeanTween.moveY(napoveda_txt.GetComponent<RectTransform>(),-11,0.5f);
		LeanTween.moveY(napoveda_txt.GetComponent<RectTransform>(),104,2).setDelay(5);

	}








	public void nacitaj_tuto_scenu(){
		StartCoroutine("nacitaj_tuto_scenu_ie");

	}

	
	IEnumerator nacitaj_tuto_scenu_ie()
    {

    	Debug.LogWarning("ASYNC LOAD STARTED - DO NOT EXIT PLAY MODE UNTIL SCENE LOADS... UNITY WILL CRASH");
        // Loads another copy of the active scene with activation held back. The yield finishes
        // only after aktivuj_tuto_scenu lets it activate, and that replaces this scene.
        _menu.ao3 = SceneManager.LoadSceneAsync(SceneManager.GetActiveScene().name);
        _menu.ao3.allowSceneActivation = false;
  
        
       	yield return _menu.ao3;
       	

    }

    public void aktivuj_tuto_scenu(){
    	_menu.ao3.allowSceneActivation=true;
    }




    public void odcitaj_boost(){



    	flip_controller_skript fk = GameObject.Find("ragdoll_panko").GetComponent<flip_controller_skript>();
    	// Nothing is used while the flip_controller_skript on ragdoll_panko has poloha 1.
    	if(fk.poloha==1){
    		return;
    	}


		// Each boost that is switched on and still in stock loses one use; the result is saved and
		// the menu redrawn.
		if(_menu.pocet_boost_flip>0 && flip_speed_switch==true){
			_menu.pocet_boost_flip--;
		}

		if(_menu.pocet_boost_jump>0 && jump_speed_switch==true){
			_menu.pocet_boost_jump--;
		}

		if(_menu.pocet_boost_slow>0 && slow_motion_switch==true){
			_menu.pocet_boost_slow--;
		}
		

		_menu.uloz_hru();
		nastav_boost_menu();


	}

}
