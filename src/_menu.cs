/*
 * Keeps in statics the game state that outlives scene loads, and runs the menu scene. Start reads
 * the save only at the first menu start, shows the coin count, then acts on one-shot flags that
 * open the level list, the hero menu or the privacy panel. uloz_hru writes progress, coins, lives,
 * quests, boosts and the arrays to PlayerPrefs, and nacitaj_hru reads them back, with the arrays
 * as ';'-joined text. Level numbers count from 1 and map to scenes of six levels through stage and
 * podlevelka.
 */
using UnityEngine;
using TMPro;

/// <summary>
/// The menu scene's script on its Main Camera, and the game's state that outlives scenes: progress,
/// coins, lives, scores, stars, quests and boosts. Six levels make one scene.
/// </summary>
public class _menu : MonoBehaviour {

	/// <summary>
	/// 72 levels at six per scene make twelve scenes: stage(72) is 11, so level 72 is in "level12".
	/// </summary>
	public const int pocet_leveliek = 72;
	public const int start_zivoty = 5;

	public static int levelka = 1;
	public static int hrana_levelka = 0;
	public static int typ = 1;
	public static int[] pankovia_kosela = new int[6];
	public static int[] pankovia_gate = new int[6];
	public static int peniaze = 0;
	public static int zivoty = start_zivoty;
	public static int[] pole_score = new int[pocet_leveliek];
	/// <summary>
	/// Each level's entry is a three-character string, "000" until changed.
	/// </summary>
	public static string[] pole_hviezdy = nove_hviezdy();

	public static int quest_pocet_flipov, quest_pocet_wins, quest_pocet_awesome_flipov, quest_pocet_triple_flipov;
	public static int quest_pocet_flipov_max = 20;
	public static int quest_pocet_wins_max = 10;
	public static int quest_pocet_awesome_flipov_max = 5;
	public static int quest_pocet_triple_flipov_max = 3;

	public static int pocet_boost_jump, pocet_boost_flip, pocet_boost_slow;

	public static string scena_po_medziscene = "_menu";
	public static AsyncOperation ao2, ao3;

	public static bool hra_ulozena, ukaz_hned_levelky, ukaz_hned_hero_menu, ukaz_privacy, prave_odomknuta_nova_strana, levelky_ukazane;

	// dB the mixer gets when a sound toggle is on
	public static float zmena_decibelov_music = 0;
	public static float zmena_decibelov_sound_fx = 0;

	// x where the menu panels wait off screen
	const float mimo_obrazovky = 2500;

	static string[] nove_hviezdy() {
		string[] h = new string[pocet_leveliek];
		for (int i = 0; i < h.Length; i++) { h[i] = "000"; }
		return h;
	}

	/// <summary>Reads the save once, at the first menu start; later starts keep what was won since.</summary>
	void Start () {
		// The "levelka" key stands for the whole save; without it the field defaults stay.
		// hra_ulozena is set either way, so loading is tried at most once per run.
		if (!hra_ulozena && PlayerPrefs.HasKey("levelka")) {
			nacitaj_hru();
		}
		hra_ulozena = true;
		levelky_ukazane = false;
		GameObject.Find("Canvas/peniaze_txt").GetComponent<TextMeshProUGUI>().text = "<sprite=5>" + peniaze + "<sprite=0>";

		// Each flag is cleared before it acts, so it affects only the next menu start.
		if (ukaz_hned_levelky) {
			ukaz_hned_levelky = false;
			menu_odid();
			levelky_prid();
		}
		if (ukaz_hned_hero_menu) {
			ukaz_hned_hero_menu = false;
			menu_odid();
			prid(GameObject.Find("Canvas/hero_menu"));
		}
		if (ukaz_privacy) {
			ukaz_privacy = false;
			prid(GameObject.Find("Canvas/privacy"));
		}
	}

	/// <summary>Sub-level 1..6 of level l; 0 for no level.</summary>
	public static int podlevelka(int l) {
		if (l <= 0) { return 0; }
		// Counts from 1 within each group of six: level 12 gives 11 % 6 + 1 = 6, and level 13
		// gives 1.
		return (l - 1) % 6 + 1;
	}

	/// <summary>0 for levels 1-6, 1 for 7-12, ...</summary>
	public static int stage(int l) {
		if (l <= 0) { return 0; }
		return (l - 1) / 6;
	}

	/// <summary>The scene that holds level l: "level1" for 1-6, "level2" for 7-12, ...</summary>
	public static string nazov_sceny_podla_lev(int l) {
		return "level" + (stage(l) + 1);
	}

	public static void uloz_hru() {
		PlayerPrefs.SetInt("levelka", levelka);
		PlayerPrefs.SetInt("typ", typ);
		PlayerPrefs.SetInt("peniaze", peniaze);
		PlayerPrefs.SetInt("zivoty", zivoty);
		PlayerPrefs.SetInt("quest_pocet_flipov", quest_pocet_flipov);
		PlayerPrefs.SetInt("quest_pocet_wins", quest_pocet_wins);
		PlayerPrefs.SetInt("quest_pocet_awesome_flipov", quest_pocet_awesome_flipov);
		PlayerPrefs.SetInt("quest_pocet_triple_flipov", quest_pocet_triple_flipov);
		PlayerPrefs.SetInt("pocet_boost_jump", pocet_boost_jump);
		PlayerPrefs.SetInt("pocet_boost_flip", pocet_boost_flip);
		PlayerPrefs.SetInt("pocet_boost_slow", pocet_boost_slow);
		// Arrays are saved as ';'-joined numbers, such as "0;120;0"; nacitaj_pole splits them on
		// the same character.
		PlayerPrefs.SetString("pole_score", string.Join(";", pole_score));
		PlayerPrefs.SetString("pole_hviezdy", string.Join(";", pole_hviezdy));
		PlayerPrefs.SetString("pankovia_kosela", string.Join(";", pankovia_kosela));
		PlayerPrefs.SetString("pankovia_gate", string.Join(";", pankovia_gate));
		PlayerPrefs.Save();
	}

	static void nacitaj_hru() {
		// Each read passes the current value as its default, so a missing key leaves that field as
		// it is.
		levelka = PlayerPrefs.GetInt("levelka", levelka);
		typ = PlayerPrefs.GetInt("typ", typ);
		peniaze = PlayerPrefs.GetInt("peniaze", peniaze);
		zivoty = PlayerPrefs.GetInt("zivoty", zivoty);
		quest_pocet_flipov = PlayerPrefs.GetInt("quest_pocet_flipov", quest_pocet_flipov);
		quest_pocet_wins = PlayerPrefs.GetInt("quest_pocet_wins", quest_pocet_wins);
		quest_pocet_awesome_flipov = PlayerPrefs.GetInt("quest_pocet_awesome_flipov", quest_pocet_awesome_flipov);
		quest_pocet_triple_flipov = PlayerPrefs.GetInt("quest_pocet_triple_flipov", quest_pocet_triple_flipov);
		pocet_boost_jump = PlayerPrefs.GetInt("pocet_boost_jump", pocet_boost_jump);
		pocet_boost_flip = PlayerPrefs.GetInt("pocet_boost_flip", pocet_boost_flip);
		pocet_boost_slow = PlayerPrefs.GetInt("pocet_boost_slow", pocet_boost_slow);
		nacitaj_pole(PlayerPrefs.GetString("pole_score"), pole_score);
		nacitaj_pole(PlayerPrefs.GetString("pankovia_kosela"), pankovia_kosela);
		nacitaj_pole(PlayerPrefs.GetString("pankovia_gate"), pankovia_gate);
		// A saved list shorter than the array leaves the rest untouched, a longer one is cut off,
		// and entries of any length other than three are skipped.
		string[] h = PlayerPrefs.GetString("pole_hviezdy").Split(';');
		for (int i = 0; i < h.Length && i < pole_hviezdy.Length; i++) {
			if (h[i].Length == 3) { pole_hviezdy[i] = h[i]; }
		}
	}

	static void nacitaj_pole(string s, int[] pole) {
		string[] casti = s.Split(';');
		for (int i = 0; i < casti.Length && i < pole.Length; i++) {
			// A part that does not parse, such as the empty string a missing key gives, sets its
			// element to 0, because TryParse always writes its out value.
			int.TryParse(casti[i], out pole[i]);
		}
	}

	public static int spocitaj_score() {
		int spolu = 0;
		foreach (int s in pole_score) { spolu += s; }
		return spolu;
	}

	/// <summary>Adds n coins, saves, and counts the coin text up to the new sum.</summary>
	public static void pripocitaj_a_animuj_nakupene_peniaze(int n) {
		// The coins are added and saved even when the coin text is not found; only the count-up is
		// skipped.
		int stare = peniaze;
		peniaze += n;
		uloz_hru();
		GameObject txt = GameObject.Find("Canvas/peniaze_txt");
		if (txt == null) { return; }
		TextMeshProUGUI t = txt.GetComponent<TextMeshProUGUI>();
		// Counts from the old sum to the new one over one second, cut to whole numbers: going from
		// 100 to 120, a value of 110.7 shows 110.
		LeanTween.value(txt, stare, peniaze, 1).setOnUpdate((float val) => {
			t.text = "<sprite=5>" + (int)val + "<sprite=0>";
		});
	}

	/// <summary>Shakes the main camera for cas seconds by up to sila.</summary>
	public static void zemetrasenie(float cas, float sila) {
		Transform kamera = Camera.main.transform;
		// The strength falls from sila to 0 over cas seconds, and each update shifts the camera on
		// x and y by a random amount up to the current strength.
		LeanTween.value(kamera.gameObject, sila, 0, cas).setOnUpdate((float val) => {
			kamera.position += new Vector3(Random.Range(-val, val), Random.Range(-val, val), 0);
		});
	}

	public static void exituj2() {
		Application.Quit();
	}

	public void menu_odid() {
		odid(GameObject.Find("Canvas/menu"));
	}

	public void hero_menu_odid() {
		odid(GameObject.Find("Canvas/hero_menu"));
	}

	public void levelky_prid() {
		prid(GameObject.Find("Canvas/levelky"));
		levelky_ukazane = true;
	}

	static void prid(GameObject panel) {
		// Slides the panel's anchored x to 0 in 0.3 seconds; odid slides it out to mimo_obrazovky
		// the same way.
		LeanTween.moveX(panel.GetComponent<RectTransform>(), 0, 0.3f);
	}

	static void odid(GameObject panel) {
		LeanTween.moveX(panel.GetComponent<RectTransform>(), mimo_obrazovky, 0.3f);
	}
}
