/*
 * Pins the game rules down as numbers: landing and scoring on sub-level 2, flip counting by torso
 * angle, rising costs, boost use, one end screen at a time, and Hebrew translation.
 * Pristatie_na_1_2 stages a landing by holding the torso and front foot kinematic at a chosen
 * distance and touching the platform with the first foot sensor. The landing test then varies only
 * the distance, the second sensor and the angles.
 */
using TMPro;
using UnityEngine;
using Xunit;
using static Hra;

/// <summary>The rules the game rests on: landing and score, flip counting, stars, costs, boosts, counters, translation.</summary>
public class PravidlaTests {

	const string H = "panko/ragdoll_panko";

	/// <summary>Level 1-2 with the body held still, its front foot on the ground dist from the flag, then pressed to the tuck and released.</summary>
	static void Pristatie_na_1_2(float dist, string hviezdy) {
		Levelka(2, "static _game.pocet_failed_za_sebou 2");
		_menu.pole_hviezdy[1] = hviezdy;
		P("mouse 640 360\ndown\nup\ndown");
		foreach (string c in new[] { "torso", "front_foot_r" }) { P("set " + H + "/" + c + " Rigidbody.isKinematic true"); }
		// The torso goes 0.25 left of the foot and 1.2 above it; with dist 1 the foot is at 21,4
		// and the torso at 20.75,5.2.
		P("set " + H + "/torso position " + (19.75f + dist) + ",5.2\nset " + H + "/front_foot_r position " + (20 + dist) + ",4\ntouch " + H + "/front_foot_r prvky/plosina02"
			+ "\ntouch " + H + "/front_foot_r/bradavica1 prvky/plosina02\nwait 0.1\nup");
	}

	[Fact]
	public void Pristatie_len_s_oboma_senzormi_a_v_uhloch_potom_skore_a_hviezdy() {
		// At dist 1 with only the first sensor on the platform, poloha stays 5.
		Pristatie_na_1_2(1, "100");
		Assert.Equal(5, Flip.poloha);
		// Both sensors are not enough while the torso is at 45, nor with torso and foot both at
		// 35; the foot at 25 lands it as poloha 6.
		P("touch " + H + "/front_foot_r/bradavica2 prvky/plosina02\nset " + H + "/torso rotation 45\nwait 0.1");
		Assert.Equal(5, Flip.poloha);
		P("set " + H + "/torso rotation 35\nset " + H + "/front_foot_r rotation 35\nwait 0.1");
		Assert.Equal(5, Flip.poloha);
		P("set " + H + "/front_foot_r rotation 25\nwait 1");
		Assert.Equal(6, Flip.poloha);
		// Quality 80 gives a score of 3200 and "awesome flip!!!". That clears the 2800 task, so
		// the entry goes from 100 to 110: one new star and 10 coins.
		Assert.Equal(80, flip_controller_skript.kvalita_flipu);
		Assert.Equal(" 3200", Text("Canvas/well_done/score_txt"));
		Assert.Equal("awesome flip!!!", Text("Canvas/well_done/tit/napis_txt"));
		Assert.Equal("2000 points", Text("Canvas/well_done/tit/ulohy_txt1"));
		Assert.Equal("2800 points", Text("Canvas/well_done/tit/ulohy_txt2"));
		Assert.Equal(1, well_done_skript.pocet_ziskanych_hviezd);
		Assert.Equal("110", _menu.pole_hviezdy[1]);
		Assert.Equal(10, _menu.peniaze);
		Assert.Equal(0, _menu.pole_score[1]);
		// The highest level stays 1, the failure streak resets to 0 and the awesome flip quest
		// counts 1.
		Assert.Equal(1, _menu.levelka);
		Assert.Equal(0, _game.pocet_failed_za_sebou);
		Assert.Equal(1, _menu.quest_pocet_awesome_flipov);

		// At dist 2 with both sensors the landing is "great flip!". Only the first star is earned,
		// so 000 becomes 100 and coins still read 10.
		Pristatie_na_1_2(2, "000");
		P("touch " + H + "/front_foot_r/bradavica2 prvky/plosina02\nwait 1");
		Assert.Equal("great flip!", Text("Canvas/well_done/tit/napis_txt"));
		Assert.Equal("100", _menu.pole_hviezdy[1]);
		Assert.Equal(10, _menu.peniaze);
	}

	[Fact]
	public void Flip_sa_pocita_az_po_navrate_pod_50_stupnov() {
		Levelka(2);
		P("set " + H + "/torso Rigidbody.isKinematic true");
		// Each pair is a torso angle and the flip count expected after it. 130 counts the first
		// flip; 170, 110 and 130 add none until 30 rearms the count. 200 counts the second, -40
		// rearms it and -125 counts the third.
		foreach (var (uhol, flipy) in new[] { (100, 0), (130, 1), (170, 1), (110, 1), (130, 1), (30, 1), (200, 2), (-40, 2), (-125, 3) }) {
			P("set " + H + "/torso rotation " + uhol + "\nwait 0.02");
			Assert.Equal(flipy, flip_controller_skript.pocet_flipov);
		}
	}

	[Fact]
	public void Ceny_rastu_so_stage_najvyssej_levelky() {
		// increasing_costs grows by 20 per block of six levels: 20 up to 6, 40 at 7, 60 at 13 and
		// 240 at 72.
		foreach (var (levelka, cena) in new[] { (1, 20), (6, 20), (7, 40), (13, 60), (72, 240) }) {
			_menu.levelka = levelka;
			Assert.Equal(cena, _game.increasing_costs());
		}
		// Boost prices are twice that cost, so 80 at level 7.
		Levelka(2, "static _menu.levelka 7");
		Assert.Equal("<sprite=5>80", Text("Canvas/boost_menu/jump_speed_btn/text_cena"));
	}

	[Fact]
	public void Boosty_sa_minu_len_zapnute_a_nie_v_pokoji() {
		// Two of each boost, with flip speed switched off.
		Levelka(2, "static _menu.pocet_boost_jump 2\nstatic _menu.pocet_boost_flip 2\nstatic _menu.pocet_boost_slow 2\nstatic _game.flip_speed_switch false");
		Assert.Equal(7, K<Rigidbody>(H + "/torso").maxAngularVelocity);
		// With no press in progress nothing is spent.
		P("send kamera odcitaj_boost");
		Assert.Equal(2, _menu.pocet_boost_jump);
		// With the mouse held, jump and slow motion each drop to 1, while flip, switched off,
		// stays at 2.
		P("mouse 640 360\ndown\nsend kamera odcitaj_boost");
		Assert.Equal(1, _menu.pocet_boost_jump);
		Assert.Equal(2, _menu.pocet_boost_flip);
		Assert.Equal(1, _menu.pocet_boost_slow);
		Assert.Equal("2", Text("Canvas/boost_btn/pocet_obr/text"));
	}

	[Fact]
	public void Koncove_obrazovky_sa_vylucuju() {
		Levelka(2);
		// Failure first, then well done: well done is refused, its screen stays at 3000 and the
		// streak counts 1.
		P("send kamera failed_prid\nsend kamera zavolaj_well_done\nwait 1");
		Assert.False(_game.well_done_vybehlo);
		Assert.Equal(3000, G("Canvas/well_done").transform.localPosition.x);
		Assert.Equal(1, _game.pocet_failed_za_sebou);
	}

	[Fact]
	public void Preklad_do_hebrejciny_otoci_cisla_a_pise_sprava() {
		// In Hebrew the first task's digits are reversed, so 2000 shows as 0002, and the text is
		// set right to left. A failure message found in the table is translated, and one not found
		// is shown as given.
		Levelka(2, "static jazyky_skript.jazyk hebrew");
		P("send Canvas/well_done info_menu_prid");
		TextMeshProUGUI uloha1 = K<TextMeshProUGUI>("Canvas/well_done/tit/ulohy_txt1");
		Assert.Equal("0002 נקודות", uloha1.text);
		Assert.True(uloha1.isRightToLeftText);
		Assert.Equal("עשה סלטה", Text("Canvas/well_done/tit/ulohy_txt3"));
		P("send kamera failed_prid TOO FAR!");
		Assert.Equal("רחוק מדי!", Text("Canvas/failed/napis_txt"));
		P("send kamera failed_prid not in the table");
		Assert.Equal("not in the table", Text("Canvas/failed/napis_txt"));
	}
}
