using UnityEngine;

/// <summary>In each level scene: shows ads through the ad service and pays for rewarded ones.</summary>
public class AppodealDemo : MonoBehaviour {

	// coins a watched "zarob" ad pays
	public const int peniaze_za_rewarded = 20;

	public static AppodealDemo skript;

	void Awake () {
		skript = this;
	}

	/// <summary>Banners and interstitials only without the bought "no_ads" key.</summary>
	public void ukaz_banner() {
		if (PlayerPrefs.HasKey("no_ads")) { return; }
		sluzby.Reklamy.ukaz("banner");
	}

	public void ukaz_interstitial() {
		if (PlayerPrefs.HasKey("no_ads")) { return; }
		sluzby.Reklamy.ukaz("interstitial");
	}

	public void ukaz_rewarded(string meno) {
		if (!sluzby.Reklamy.ukaz_rewarded(meno)) { return; }
		if (meno == "double") {
			Camera.main.GetComponent<_game>().vykonaj_double();
		}
		if (meno == "zarob") {
			_menu.pripocitaj_a_animuj_nakupene_peniaze(peniaze_za_rewarded);
		}
	}
}
