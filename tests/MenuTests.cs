/*
 * Drives the level's menus end to end. Each test opens a level with Levelka, or starts from Nova,
 * then runs command scripts through P. It then asserts on scene objects, on static fields of
 * _menu, _game and other scripts, on PlayerPrefs and on the lines collected in vystup. Menus are
 * checked by their local x: after a menu is brought in, the tests expect 0, and after it leaves,
 * an offside value such as -6000, -9000 or 2500. Much of the checked state is static, so a test
 * sets what it relies on itself, often through Levelka's second argument.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;
using static Hra;

/// <summary>The level's menus, next level, fail, skip, pause, quests, boost shop, ads, camera, editor, head.</summary>
public class MenuTests {

	/// <summary>
	/// Path of the ragdoll, and body parts are addressed as H plus a slash and the part name, for
	/// example H + "/head".
	/// </summary>
	const string H = "panko/ragdoll_panko";
	/// <summary>
	/// Local x of the object at the path; menu state is asserted through it rather than through
	/// activeSelf.
	/// </summary>
	static float X(string cesta) { return G(cesta).transform.localPosition.x; }
	/// <summary>
	/// Name of the active scene, read after waits to see whether a load happened.
	/// </summary>
	static string Scena { get { return SceneManager.GetActiveScene().name; } }

	[Fact]
	public void Hodnotenie_na_podlevelke_6() {
		Levelka(6);
		// A win on sub-level 6 brings in the first rating menu at x 0 and disables the ovladanie
		// collider, and no interstitial is logged for this win.
		Flip_na_vlajku(68, 4, "prvky/plosina06");
		Assert.Equal(0, X("Canvas/rating_menu1"));
		Assert.False(K<BoxCollider2D>("ovladanie").enabled);
		Assert.DoesNotContain("ad: interstitial", vystup);
		// Answering the first rating menu sends it to -6000 and brings in the second one.
		P("send Canvas/well_done rating_menu2_prid\nwait 0.1");
		Assert.Equal(-6000, X("Canvas/rating_menu1"));
		Assert.Equal(0, X("Canvas/rating_menu2"));
		// Choosing never closes the second menu, stores the rating key and enables the ovladanie
		// collider again.
		P("send Canvas/well_done rating_menu2_never_click\nwait 0.1");
		Assert.Equal(-6000, X("Canvas/rating_menu2"));
		Assert.True(PlayerPrefs.HasKey("rating"));
		Assert.True(K<BoxCollider2D>("ovladanie").enabled);
		P("send Canvas/well_done chod_na_google_play");
		Assert.Contains("open URL market://details?id=" + Application.identifier, vystup);
	}

	[Fact]
	public void Info_menu_ukaze_ulohy_a_zavrie_sa() {
		Levelka(3);
		// A ball with predmet_dotknuty_skript is made to count on sub-level 3, so the well done
		// screen's third task line reads "don't touch the ball"; then the info menu is opened.
		P("new prvky/lopta Rigidbody BoxCollider predmet_dotknuty_skript\nset prvky/lopta predmet_dotknuty_skript.plati_pre_podlevelku 3\nwait 0.1\nsend Canvas/well_done info_menu_prid\nwait 0.1");
		Assert.Equal(0, X("Canvas/info_menu"));
		// While the info menu is shown, the info button is hidden, and it comes back once the menu
		// has left.
		Assert.False(G("Canvas/info_btn").activeSelf);
		Assert.Equal("don't touch the ball", Text("Canvas/well_done/tit/ulohy_txt3"));
		P("send Canvas/well_done info_menu_odid\nwait 0.1");
		Assert.Equal(-6000, X("Canvas/info_menu"));
		Assert.True(G("Canvas/info_btn").activeSelf);
		// the ball touched after the info menu: no third star
		P("touch " + H + "/front_hand prvky/lopta\nleave " + H + "/front_hand prvky/lopta");
		// Stars are kept as a three-character string per sub-level at index level minus 1. Because
		// the ball was touched, sub-level 3's entry at index 2 keeps its third character at 0,
		// giving 110.
		Flip_na_vlajku(32, 4, "prvky/plosina03");
		Assert.Equal("110", _menu.pole_hviezdy[2]);
	}

	[Fact]
	public void Dalsia_levelka_v_tej_istej_scene_v_dalsej_a_po_72_znova_1() {
		Levelka(1);
		Flip_na_vlajku();
		// Space after a win moves to sub-level 2 without leaving the level1 scene.
		P("key Space\nwait 0.2");
		Assert.Equal(2, _menu.hrana_levelka);
		Assert.Equal(2, vytvor_panka_skript.podlevelka);
		Assert.Equal("level1", Scena);
		// Continue from sub-level 6 moves to 7 and loads _scene_medzi with level2 queued after it,
		// so sub-level 7 is the first one outside level1.
		P("static _menu.hrana_levelka 6\nsend kamera continue_btn_click\nwait 0.7");
		Assert.Equal(7, _menu.hrana_levelka);
		Assert.Equal("level2", _menu.scena_po_medziscene);
		Assert.Equal("_scene_medzi", Scena);
		Levelka(1);
		// After sub-level 72 the count wraps to 1 and level1 is queued again.
		P("static _menu.hrana_levelka 72\nsend kamera continue_btn_click");
		Assert.Equal(1, _menu.hrana_levelka);
		Assert.Equal("level1", _menu.scena_po_medziscene);
	}

	[Fact]
	public void Neuspech_sprava_kamera_ulozenie_preskok_kazdy_treti_reklama_kazdy_piaty() {
		// Two failures in a row are preset, so the failure raised next is the third.
		Levelka(2, "static _game.pocet_failed_za_sebou 2");
		// failed_prid carries the message shown on the failure screen; the 2.5 s wait gives the
		// screen and the skip menu time to come in.
		P("send kamera failed_prid oops\nwait 2.5");
		Assert.Equal("oops", Text("Canvas/failed/napis_txt"));
		Assert.Equal(0, X("Canvas/failed"));
		// On this third failure the skip menu comes in with the failure screen, priced at sprite 5
		// and 20.
		Assert.Equal(0, X("Canvas/skip_menu"));
		Assert.Equal("<sprite=5>20", Text("Canvas/skip_menu/ok_skip_btn/text"));
		Awesome2DCamera kamera = Camera.main.GetComponent<Awesome2DCamera>();
		Assert.Equal(5, kamera.velkost);
		Assert.Equal(0.2f, kamera.offset.y, 3);
		// The failure has saved progress, since the levelka key now exists.
		Assert.True(PlayerPrefs.HasKey("levelka"));
		Assert.DoesNotContain("ad: interstitial", vystup);
		P("send kamera restart_btn_click\nwait 0.1");
		Assert.False(_game.failed_vybehlo);
		// With the counter at 4 this is the fifth failure. For the first second the buttons sit at
		// y -2000, then an interstitial is logged and they arrive at -377, and the skip menu stays
		// out at -9000.
		P("static _game.pocet_failed_za_sebou 4\nsend kamera failed_prid\nwait 1");
		Assert.Equal(-2000, G("Canvas/failed/buttons").transform.localPosition.y);
		P("wait 0.8");
		Assert.Contains("ad: interstitial", vystup);
		Assert.Equal(-377, G("Canvas/failed/buttons").transform.localPosition.y);
		Assert.Equal(-9000, X("Canvas/skip_menu"));
	}

	[Fact]
	public void Preskocenie_zaplati_a_odomkne_inak_otvori_obchod() {
		Levelka(1, "static _menu.peniaze 10");
		// With 10 coins the skip price of 20 can't be paid, so the shop menu opens and the level
		// stays 1.
		P("send kamera ok_skip_btn_click\nwait 0.2");
		Assert.Equal(0, X("Canvas_nakup/nakup_menu"));
		Assert.Equal(1, _menu.levelka);
		// With 25 coins the skip takes 20, leaving 5, and unlocks, saves and starts sub-level 2.
		P("static _menu.peniaze 25\nsend kamera ok_skip_btn_click\nwait 0.2");
		Assert.Equal(5, _menu.peniaze);
		Assert.Equal(2, _menu.levelka);
		Assert.Equal(2, _menu.hrana_levelka);
		Assert.Equal(2, PlayerPrefs.GetInt("levelka"));
		Assert.Equal(2, vytvor_panka_skript.podlevelka);
	}

	[Fact]
	public void Pauza_a_navrat_do_menu_na_hrdinov() {
		Levelka(2);
		// The options menu sets timeScale to 0 and hides the failure buttons.
		P("send kamera options_menu_prid\nwait 0.2");
		Assert.Equal(0, Time.timeScale);
		Assert.False(G("Canvas/failed/buttons").activeSelf);
		// Closing options and choosing hero loads _menu with the hero menu at 0 and the level list
		// out at 2500. The test also expects ukaz_hned_hero_menu to be false and
		// prave_odomknuta_nova_strana to be true afterwards.
		P("send kamera options_menu_odid\nsend kamera hero_btn_click\nwait 3");
		Assert.Equal("_menu", Scena);
		Assert.Equal(0, X("Canvas/hero_menu"));
		Assert.Equal(2500, X("Canvas/levelky"));
		Assert.False(_menu.ukaz_hned_hero_menu);
		Assert.True(_menu.prave_odomknuta_nova_strana);
		Levelka(2);
		// The privacy button also returns to _menu, this time with the privacy page at 0.
		P("send kamera privacy_btn_click\nwait 3");
		Assert.Equal(0, X("Canvas/privacy"));
		Levelka(2);
		P("send kamera exituj_game");
		Assert.True(Player.ukoncene);
	}

	[Fact]
	public void Questy_ukazu_postup_a_kazdy_splneny_zaplati_raz() {
		// Preset 10 wins, 5 flips and a highest level of 20 before the quest menu opens.
		Levelka(2, "static _menu.quest_pocet_wins 10\nstatic _menu.quest_pocet_flipov 5\nstatic _menu.levelka 20");
		P("send kamera quest_menu_prid\nwait 0.5");
		Assert.Equal(0, X("Canvas/quest_menu"));
		// Controls are disabled while the quest menu is shown and enabled again after it leaves.
		Assert.True(_game.ovladanie_zakazane);
		// The win bar is expected at width 400 and the flip bar at 100, with the reward button
		// shown and the win reward priced at sprite 5 and 20.
		Assert.Equal(400, ((RectTransform)G("Canvas/quest_menu/pocet_win_bar/podbar").transform).sizeDelta.x);
		Assert.Equal(100, ((RectTransform)G("Canvas/quest_menu/pocet_flipov_bar/podbar").transform).sizeDelta.x);
		Assert.True(G("Canvas/quest_menu/get_reward_btn").activeSelf);
		Assert.Equal("<sprite=5>20", Text("Canvas/quest_menu/pocet_win_bar/text_cena"));
		// The reward is sent twice but pays once: coins reach 20, and the button and the win bar
		// are hidden.
		P("send kamera get_reward_btn_click\nsend kamera get_reward_btn_click\nwait 1");
		Assert.Equal(20, _menu.peniaze);
		Assert.False(G("Canvas/quest_menu/get_reward_btn").activeSelf);
		Assert.False(G("Canvas/quest_menu/pocet_win_bar").activeSelf);
		P("send kamera quest_menu_odid\nwait 0.5");
		Assert.False(_game.ovladanie_zakazane);
	}

	[Fact]
	public void Obchod_s_boostami_cena_tri_kusy_a_vypinace() {
		Levelka(2, "static _menu.peniaze 100");
		// At the default cost of 20 a boost is priced at twice that, so jump speed takes 40 of the
		// 100 coins and gives three uses, shown on the menu and on the boost button.
		P("send kamera boost_menu_prid\nwait 0.5\nsend kamera jump_speed_btn_click");
		Assert.Equal(60, _menu.peniaze);
		Assert.Equal(3, _menu.pocet_boost_jump);
		Assert.Equal("3", Text("Canvas/boost_menu/jump_speed_btn/pocet_obr/text"));
		Assert.Equal("3", Text("Canvas/boost_btn/pocet_obr/text"));
		Assert.True(G("Canvas/boost_menu/jump_speed_switch_btn").activeSelf);
		// Switching the boost off clears jump_speed_switch, shows 0 on the boost button and the
		// pause image, and tints the buy button to 3E3E3E.
		P("send kamera jump_speed_switch_btn_click");
		Assert.False(_game.jump_speed_switch);
		Assert.Equal("0", Text("Canvas/boost_btn/pocet_obr/text"));
		Assert.True(G("Canvas/boost_menu/jump_speed_switch_btn/obr_pause").activeSelf);
		Assert.Equal(_moje.hex_color("3E3E3EFF").r, K<Image>("Canvas/boost_menu/jump_speed_btn").color.r);
		// Slow motion costs another 40, bringing 60 down to 20, and applies to this level.
		P("send kamera slow_motion_btn_click");
		Assert.True(flip_controller_skript.slow_motion_pre_tento_level);
		// With 20 left, the 40 for flip speed can't be paid, so nothing is bought and the shop
		// menu opens.
		P("send kamera flip_speed_btn_click\nwait 0.3");
		Assert.Equal(20, _menu.peniaze);
		Assert.Equal(0, _menu.pocet_boost_flip);
		Assert.Equal(0, X("Canvas_nakup/nakup_menu"));
	}

	[Fact]
	public void Dvojnasobne_mince_za_reklamu() {
		Levelka(2);
		P("send kamera double_btn_click\nwait 0.5");
		Assert.Equal(0, X("Canvas/double_menu"));
		// Accepting plays the rewarded ad tagged double; after it, coins read 30, the menu leaves
		// and the double button is hidden.
		P("send kamera double_ok_click\nwait 2");
		Assert.Contains("ad: rewarded double", vystup);
		Assert.Equal(30, _menu.peniaze);
		Assert.Equal(-9000, X("Canvas/double_menu"));
		Assert.False(G("Canvas/double_btn").activeSelf);
	}

	[Fact]
	public void Reklama_za_odmenu_zarob_prida_mince() {
		Levelka(2);
		// A rewarded ad tagged zarob adds AppodealDemo.peniaze_za_rewarded coins, shown between
		// sprite 5 and sprite 0.
		P("send kamera ukaz_rewarded_click\nwait 1.1");
		Assert.Contains("ad: rewarded zarob", vystup);
		Assert.Equal(AppodealDemo.peniaze_za_rewarded, _menu.peniaze);
		Assert.Equal("<sprite=5>" + AppodealDemo.peniaze_za_rewarded + "<sprite=0>", Text("Canvas/peniaze_txt"));
	}

	[Fact]
	public void Reklamy_banner_na_zaciatku_a_interstitial_po_vyhre() {
		Levelka(1);
		Assert.Contains("ad: banner", vystup);
		// AppodealDemo.skript points to the component on the scene's AppodealDemo object.
		Assert.Same(AppodealDemo.skript, GameObject.Find("AppodealDemo").GetComponent<AppodealDemo>());
		Flip_na_vlajku();
		Assert.Contains("ad: interstitial", vystup);
		// Marking the store as paid and buying no ads stops banners and interstitials; vystup is
		// cleared so that the later checks see only what follows.
		sluzby.Obchod.nastav_zaplatene(true);
		P("send Canvas_nakup/nakup_menu kup_no_ads");
		vystup.Clear();
		P("send kamera restart_btn_click\nwait 3");
		Flip_na_vlajku();
		// poloha 6 is the landed state that the landing tests in PravidlaTests also reach on a
		// win.
		Assert.Equal(6, Flip.poloha);
		Assert.DoesNotContain("ad: banner", vystup);
		Assert.DoesNotContain("ad: interstitial", vystup);
		// Rewarded ads still play and pay after no ads has been bought.
		int peniaze = _menu.peniaze;
		P("send kamera ukaz_rewarded_click\nwait 1.1");
		Assert.Contains("ad: rewarded zarob", vystup);
		Assert.Equal(peniaze + AppodealDemo.peniaze_za_rewarded, _menu.peniaze);
	}

	[Fact]
	public void Kamera_sleduje_hlavu_v_hraniciach_s_paddingom() {
		Levelka(2);
		Awesome2DCamera kamera = Camera.main.GetComponent<Awesome2DCamera>();
		// The camera starts on the head's x.
		Assert.Equal(G(H + "/head").transform.position.x, Camera.main.transform.position.x, 3);
		// After a jump the torso touches two padding zones. pad sets top 2 and right 4 and stays
		// set, while pad2 asks for top 9. The camera keeps pad's top of 2 and shows an
		// orthographic size of 6.
		P("mouse 640 360\ndown\nwait 0.5\nup\nwait 0.4\nnew pad BoxCollider nastavovac_padding\nset pad BoxCollider.isTrigger true\nset pad nastavovac_padding.top 2\nset pad nastavovac_padding.right 4\nset pad nastavovac_padding.zostan_nastaveny true"
			+ "\nnew pad2 BoxCollider nastavovac_padding\nset pad2 BoxCollider.isTrigger true\nset pad2 nastavovac_padding.top 9\ntouch " + H + "/torso pad\ntouch " + H + "/torso pad2\nwait 1.2");
		Assert.True(kamera.padding_nastaveny);
		Assert.Equal(2, kamera.extra_padding_top, 3);
		Assert.Equal(6, Camera.main.orthographicSize, 3);
		// the torso passing a trigger zone mid-jump is no hit
		Assert.Equal(3, Flip.poloha);
		Assert.False(_game.failed_vybehlo);
		// With the head pinned at x 500, the camera stops at a bound. 6 * 1280 / 720 is the half
		// width of a size 6 view at 1280 by 720, about 10.67, so the expected x is 100 + 4 -
		// 10.67, about 93.33, where 4 is pad's right padding.
		P("set " + H + "/head Rigidbody.isKinematic true\nset " + H + "/head position 500,0\nwait 0.1");
		Assert.Equal(100 + 4 - 6f * 1280 / 720, Camera.main.transform.position.x, 2);
		P("send kamera zavolaj_well_done\nwait 0.1");
		Assert.NotEqual(G(H + "/head").transform.position.y + 1, Camera.main.transform.position.y, 3);
	}

	[Fact]
	public void Editor_a_vlastnosti_objektu() {
		Levelka(2);
		// The editor button goes through _scene_medzi with level_editor queued next.
		P("send kamera editor_btn_click\nwait 0.7");
		Assert.Equal("level_editor", _menu.scena_po_medziscene);
		Assert.Equal("_scene_medzi", Scena);
		Nova();
		// A locked joint bound to a body at 3,0 is set to a rotation of 30. The script undoes that
		// rotation, hides the lower limit image and enables the LineRenderer, whose second point
		// lies at the body's x of 3.
		P("new telo Rigidbody\nset telo position 3,0\nnew joint01 vlastnosti_obj LineRenderer\nnew joint01/obr_limit_lower\nnew joint01/obr_limit_upper\nset joint01 vlastnosti_obj.connected_body @telo\nset joint01 vlastnosti_obj.moj_rotate_able false\nset joint01 rotation 30\nwait 0.1");
		Assert.False(G("joint01/obr_limit_lower").activeSelf);
		Assert.Equal(0, G("joint01").transform.eulerAngles.z);
		Assert.True(K<LineRenderer>("joint01").enabled);
		Assert.Equal(3, K<LineRenderer>("joint01").pozicie[1].x);
		// Turning limit_angle on with a lower angle of -45 shows the limit images, and the lower
		// one reads 315, which is -45 as eulerAngles reports it in the 0 to 360 range.
		P("set joint01 vlastnosti_obj.vars.limit_angle true\nset joint01 vlastnosti_obj.vars.lower_angle -45\nwait 0.1");
		Assert.True(G("joint01/obr_limit_upper").activeSelf);
		Assert.Equal(315, G("joint01/obr_limit_lower").transform.eulerAngles.z, 3);
	}

	[Fact]
	public void Odtrhnuta_hlava_sa_zastavi_daleko_od_vlajky() {
		Levelka(2);
		// Moving the head 30 up marks it as off the body, removes its HingeJoint, plays a kost0
		// and a blood0 sound, and leaves its rigidbody unconstrained.
		P("set " + H + "/head Rigidbody.isKinematic true\nset " + H + "/head position 0,30\nwait 0.1");
		Assert.True(K<napatie_skript>(H + "/head").mimo_tela);
		Assert.Null(K<HingeJoint>(H + "/head"));
		Assert.Contains(G(H + "/head/gramec").GetComponentsInChildren<AudioSource>(true), a => a.isPlaying && a.name.StartsWith("kost0"));
		Assert.Contains(G(H + "/head/gramec").GetComponentsInChildren<AudioSource>(true), a => a.isPlaying && a.name.StartsWith("blood0"));
		Assert.Equal(RigidbodyConstraints.None, K<Rigidbody>(H + "/head").constraints);
		// Moving the front foot out to x 50 then adds FreezePositionX to the head; the check masks
		// that flag, so other flags may be set too.
		P("set " + H + "/front_foot_r position 50,0\nwait 0.1");
		Assert.Equal(RigidbodyConstraints.FreezePositionX, K<Rigidbody>(H + "/head").constraints & RigidbodyConstraints.FreezePositionX);
	}
}
