/*
 * Each test starts a fresh game through Levelka, which can set static fields before the level
 * loads, then drives it with the host's text commands (mouse, down, up, wait, set, touch, send,
 * key, new) through P. It reads the outcome from components, statics and UI text. Flip.poloha is
 * the stage of a flip: 1 before input, 2 on press, 3 after release, 4 while held in the air, 5
 * after that release, 6 once landed, and 0 after a knock-out or death. Tests run one at a time and
 * share static game state, which Hra.Nova resets at each Levelka.
 */
using System.Linq;
using TMPro;
using UnityEngine;
using UnityEngine.Rendering;
using Xunit;
using static Hra;

/// <summary>Level start, outfit, flip, knock-out, tutorial, boosts, HUD, win screen.</summary>
public class LevelTests {

	/// <summary>
	/// Path of the ragdoll, the prefix of every body-part path below.
	/// </summary>
	const string H = "panko/ragdoll_panko";

	[Fact]
	public void Start_levelky_postavi_panka_na_obrys_podlevelky() {
		Levelka(3);
		Assert.Equal(3, vytvor_panka_skript.podlevelka);
		Assert.False(vytvor_panka_skript.smer_dolava);
		// Precision 3 compares rounded to three decimals; the flag's x on the next line is
		// compared exactly.
		Assert.Equal(24.5f, G(H).transform.position.x, 3);
		Assert.Equal(32, G("prvky/vlajka").transform.position.x);
		Awesome2DCamera kamera = Camera.main.GetComponent<Awesome2DCamera>();
		Assert.Same(G(H + "/head"), kamera.target);
		Assert.Equal(-20, kamera.border_left);
		Assert.Equal(100, kamera.border_right);
		// The outline object for sub-level 3 is expected to be gone once the figure stands there.
		Assert.Null(GameObject.Find("prvky/panko_obrys03"));
		GameObject odrazko = GameObject.Find("odrazko");
		Assert.NotNull(odrazko.GetComponent<set_alpha>());
		Assert.Equal(1, odrazko.GetComponent<SpriteRenderer>().color.a);
		Assert.Equal(24, odrazko.transform.position.x, 3);
	}

	[Fact]
	public void Oblecenie_podla_typu_a_vyberu_kosele_a_gati() {
		// The choices go into the second of six semicolon-separated slots of the shirt and trouser
		// lists.
		Levelka(2, "static _menu.typ 2\nstatic _menu.pankovia_kosela 0;3;0;0;0;0\nstatic _menu.pankovia_gate 0;4;0;0;0;0");
		nastav_panka_skript n = K<nastav_panka_skript>(H);
		// The expected kod holds the expected kosela at characters 5 to 10 and gate at 13 to 16,
		// and its "31" at characters 3 and 4 matches the active head sprite obr31.
		Assert.Equal("01313315100011090301", n.kod);
		Assert.Equal("331510", n.kosela);
		Assert.Equal("1109", n.gate);
		Assert.True(G(H + "/head/obr/obr31").activeSelf);
		Assert.False(G(H + "/head/obr/obr32").activeSelf);
		Assert.True(G(H + "/back_arm_upper/obr/obr15").activeSelf);
		Assert.False(K<SpriteRenderer>(H + "/head").enabled);
		Assert.Equal(450, K<SortingGroup>(H + "/torso").sortingOrder);
		// The wait runs frames after the kod changes; in the new kod "05" matches hlava 5 and
		// obr05, and the torso order drops from 450 to 0.
		P("set " + H + " nastav_panka_skript.kod 01050301090008080100\nwait 0.1");
		Assert.Equal(5, n.hlava);
		Assert.False(n.brucho_vpredu);
		Assert.Equal(0, K<SortingGroup>(H + "/torso").sortingOrder);
		Assert.Equal(100, K<SortingGroup>(H + "/head").sortingOrder);
		Assert.True(G(H + "/head/obr/obr05").activeSelf);
	}

	[Fact]
	public void Flip_stlacenia_mimo_ovladania_nic_nerobia_a_daleko_je_too_far() {
		Levelka(2);
		// With the shop menu shown, a press and release must leave poloha at 1; the quest menu is
		// checked the same way next.
		P("send Canvas_nakup/nakup_menu nakup_menu_prid\nmouse 640 360\ndown\nup\nwait 0.2");
		Assert.Equal(1, Flip.poloha);
		P("send Canvas_nakup/nakup_menu nakup_menu_odid\nsend kamera quest_menu_prid\ndown\nup");
		Assert.Equal(1, Flip.poloha);
		P("send kamera quest_menu_odid\nwait 0.5\ndown");
		Assert.Equal(2, Flip.poloha);
		Assert.Equal("goto_poloha02", Flip.anim.posledny_spustac);
		P("wait 0.3\nup");
		Assert.Equal(3, Flip.poloha);
		// Holding for a second in the air reaches poloha 4 and counts at least one flip.
		P("wait 0.5\ndown\nwait 1");
		Assert.Equal(4, Flip.poloha);
		Assert.True(flip_controller_skript.pocet_flipov >= 1);
		P("up");
		Assert.Equal(5, Flip.poloha);
		Assert.Equal("goto_poloha05", Flip.anim.posledny_spustac);
		// The figure is put down upright and still on plosina02, a landing that counts as too far
		// and fails the level.
		P("set " + H + "/torso rotation 0\nset " + H + "/torso Rigidbody.velocity 0,0,0\nset " + H + "/torso position 24.25,5.2\ntouch " + H + "/front_foot_r prvky/plosina02\ntouch " + H + "/front_foot_r/bradavica1 prvky/plosina02\ntouch " + H + "/front_foot_r/bradavica2 prvky/plosina02\nwait 1");
		Assert.Equal(6, Flip.poloha);
		Assert.True(_game.failed_vybehlo);
		Assert.Equal("TOO FAR!", Text("Canvas/failed/napis_txt"));
		// 1-5 faces left: a quick upright jump leans forward, to the left
		Levelka(5);
		P("mouse 640 360\ndown\nwait 0.2\nup\nwait 0.3");
		Assert.True(vytvor_panka_skript.smer_dolava);
		Assert.True(K<Rigidbody>(H + "/torso").velocity.x < 0);
	}

	[Fact]
	public void Knockout_koncatinou_a_smrt_kolizie() {
		Levelka(2);
		// An upper arm touching the platform after the jump knocks the figure out, so joints go
		// slack and the failure panel slides to x 0.
		P("mouse 640 360\ndown\nwait 0.2\nup\nwait 0.3\ntouch " + H + "/front_arm_upper prvky/plosina02\nwait 1");
		Assert.Equal(0, Flip.poloha);
		Assert.True(flip_controller_skript.odpadnuty);
		Assert.True(_game.failed_vybehlo);
		Assert.True(G("Canvas/failed").activeSelf);
		Assert.Equal(0, G("Canvas/failed").transform.localPosition.x, 1);
		Assert.False(K<HingeJointTarget>(H + "/head").enabled);
		Assert.Equal(0, K<HingeJoint>(H + "/front_leg_lower").spring.spring);

		Levelka(2);
		// A new object carrying kolizia_smrt kills on touch with a lower leg, with the same
		// failure as a knock-out.
		P("new smrt BoxCollider kolizia_smrt\ntouch " + H + "/back_leg_lower smrt\nwait 0.5");
		Assert.True(Flip.mrtvy);
		Assert.Equal(0, Flip.poloha);
		Assert.True(_game.failed_vybehlo);
	}

	[Fact]
	public void Tutorial_na_1_1_radi_a_zastavuje_cas() {
		Levelka(1);
		Assert.True(flip_controller_skript.tutorial);
		Assert.Equal("touch and hold to \nprepare for jump", Text("Canvas/tutorial_txt"));
		// Each tutorial hint freezes time until the right input comes; only the last release
		// brings the original time scale back.
		P("mouse 640 360\ndown\nset " + H + "/torso rotation 5\nwait 0.1");
		Assert.Equal(0, Time.timeScale);
		Assert.Equal("release to jump", Text("Canvas/tutorial_txt"));
		Assert.True(G("Canvas/tutorial_txt/finger_hore").activeSelf);
		P("set " + H + "/torso rotation 0\nup\nwait 0.6");
		Assert.Equal(0, Time.timeScale);
		Assert.Equal("touch and hold\n to tuck", Text("Canvas/tutorial_txt"));
		P("down\nwait 0.3");
		Assert.Equal(0, Time.timeScale);
		Assert.Equal("release to prepare\n for landing", Text("Canvas/tutorial_txt"));
		P("up");
		Assert.Equal(5, Flip.poloha);
		Assert.Equal(_game.original_timescale, Time.timeScale);
	}

	[Fact]
	public void Boosty_spomalia_cas_zvysia_skok_a_otacanie_a_minu_sa_pri_skoku() {
		Levelka(2, "static _menu.pocet_boost_jump 1\nstatic _menu.pocet_boost_flip 1\nstatic _menu.pocet_boost_slow 1");
		// The torso's spin limit is expected at 9.8 before any boost is used.
		Assert.Equal(9.8f, K<Rigidbody>(H + "/torso").maxAngularVelocity, 3);
		P("mouse 640 360\ndown\nwait 0.2\nup");
		Assert.Equal(_game.slow_timescale, Time.timeScale);
		Assert.True(K<ParticleSystem>("Canvas/radial_lines").isPlaying);
		// Releasing spends all three boosts and saves the jump count as 0 to PlayerPrefs.
		Assert.Equal(0, _menu.pocet_boost_jump + _menu.pocet_boost_flip + _menu.pocet_boost_slow);
		Assert.Equal(0, PlayerPrefs.GetInt("pocet_boost_jump"));
		P("wait 0.6");
		// Expected upward speed: 4700 × 1.4 × 1.5 × 0.02 = 197.4, compared at precision 0, so a
		// measured value rounding to 197 passes.
		Assert.Equal(4700 * 1.4f * 1.5f * 0.02f, K<Rigidbody>(H + "/torso").velocity.y, 0);
	}

	[Fact]
	public void Hud_levelky_text_zivoty_hudba_klavesy_a_napoveda() {
		Levelka(2);
		Assert.Equal(" 1-2", Text("Canvas/level_txt"));
		Assert.Equal("<sprite=3>5", Text("Canvas/zivoty_txt"));
		Assert.True(K<AudioSource>("Canvas/gramec/melodia2").isPlaying);
		Assert.False(G("Canvas_zakrytie/zakrytie").activeSelf);
		// vystup gathers every line the host writes, so the banner request shows up there.
		Assert.Contains("ad: banner", vystup);
		Assert.InRange(_game.cas_hry, 1.5f, 2.2f);
		P("key P\nwait 0.2");
		Assert.True(G("Canvas/options_menu").activeSelf);
		Assert.Equal(0, Time.timeScale);
		P("key Escape");
		Assert.False(G("Canvas/options_menu").activeSelf);
		Assert.Equal(_game.original_timescale, Time.timeScale);
		// The hint text comes as the message's argument and is expected to sit at local y -11 a
		// second later.
		P("send kamera ukaz_napovedu hold longer\nwait 1");
		Assert.Equal("hold longer", Text("Canvas/napoveda_txt"));
		Assert.Equal(-11, G("Canvas/napoveda_txt").transform.localPosition.y, 1);
		// Key R during a press restarts the attempt, bringing poloha back to 1.
		P("mouse 640 360\ndown\nwait 0.2\nkey R\nwait 0.1");
		Assert.Equal(1, Flip.poloha);
	}

	[Fact]
	public void Vyhra_na_novej_levelke_doplni_zivoty() {
		// The level starts with 2 lives so that the win visibly refills them to start_zivoty.
		Levelka(1, "static _menu.zivoty 2");
		Flip_na_vlajku();
		Assert.Equal(_menu.start_zivoty, _menu.zivoty);
		// The lives text and its particles are checked only after 2.5 s more.
		P("wait 2.5");
		Assert.Equal("<sprite=3>5", Text("Canvas/zivoty_txt"));
		Assert.True(K<ParticleSystem>("Canvas/zivoty_txt/particles_zivoty").isPlaying);
		// the menu keeps the lives and star coins won after the win's save
		P("send kamera menu_btn_click\nwait 4");
		Assert.NotNull(Camera.main.GetComponent<_menu>());
		Assert.Equal(_menu.start_zivoty, _menu.zivoty);
		Assert.Equal(30, _menu.peniaze);
		Assert.Equal("<sprite=5>30<sprite=0>", Text("Canvas/peniaze_txt"));
		// a win in the test scene, where no star string is saved, still brings the buttons
		Levelka(2);
		// The scene name is changed after the level has loaded, so the win is handled as in the
		// test scene.
		Player.scena = "test_level";
		Flip_na_vlajku(21, 4, "prvky/plosina02");
		Assert.Empty(Player.chyby);
		Assert.Equal(Vector3.one, G("Canvas/well_done/buttons").transform.localScale);
	}
}
