/*
 * Turns a paid store purchase into its reward: the no_ads key that AppodealDemo checks before
 * banners and interstitials is saved, each pack's coins are added through _menu, and the shop's
 * success screen is shown.
 */
using UnityEngine;

/// <summary>Buys the shop's products through the store's billing service.</summary>
public static class Purchaser {

	public static string id_balik01 = "balik01";
	public static string id_balik02 = "balik02";
	public static string id_balik03 = "balik03";
	public static string id_no_ads = "no_ads";
	public static string id_no_ads2 = "no_ads2";

	// coins in each pack
	public const int peniaze_balik01 = 500;
	public const int peniaze_balik02 = 1500;
	public const int peniaze_balik03 = 5000;

	/// <summary>Seconds since the game started.</summary>
	public static float cas_hry { get { return Time.time; } }

	public static void BuyProductID(string id) {
		// An unpaid or failed purchase returns here, before any reward or success screen.
		if (!sluzby.Obchod.kup(id)) {
			Debug.Log("purchase of " + id + " failed");
			return;
		}
		if (id == id_no_ads || id == id_no_ads2) {
			PlayerPrefs.SetInt("no_ads", 1);
			PlayerPrefs.Save();
		}
		if (id == id_balik01) { _menu.pripocitaj_a_animuj_nakupene_peniaze(peniaze_balik01); }
		if (id == id_balik02) { _menu.pripocitaj_a_animuj_nakupene_peniaze(peniaze_balik02); }
		if (id == id_balik03) { _menu.pripocitaj_a_animuj_nakupene_peniaze(peniaze_balik03); }
		// Reached for every paid id, including one that matches none of the branches above.
		nakup_menu_skript.ukaz_uspesny_nakup();
	}
}
