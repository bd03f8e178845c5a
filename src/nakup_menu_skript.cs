/*
 * Runs the shop overlay. Start caches the shop, daily, purchase-success and offline panels, and
 * exposes the first three and this instance through statics for other scripts. Panels are shown by
 * tweening their X position to 0 and hidden by tweening them off-screen. Player controls are
 * switched off while the shop or daily panel is open. Purchase buttons pass a product id to
 * Purchaser, and a web request failure slides the offline banner in.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;

public class nakup_menu_skript : MonoBehaviour {

    public static RectTransform nakup_menu;
    public static RectTransform daily_menu;
    public static RectTransform uspesny_nakup_menu;
    public static nakup_menu_skript skript;
    GameObject hero_btn;

    _game game;
    RectTransform no_internet;

    void Start() {

        game = Camera.main.GetComponent<_game>();
        nakup_menu = GameObject.Find("Canvas_nakup/nakup_menu").GetComponent<RectTransform>();
        uspesny_nakup_menu = GameObject.Find("Canvas_nakup/uspesny_nakup_menu").GetComponent<RectTransform>();
        daily_menu = GameObject.Find("Canvas_nakup/daily_menu").GetComponent<RectTransform>();
        no_internet = GameObject.Find("Canvas_nakup/no_internet").GetComponent<RectTransform>();
        skript = this;
    }

    public void cekni_internet() {
        StartCoroutine(checkInternetConnection());
    }
    /// <summary>
    /// Any request error counts as being offline; a successful response does nothing.
    /// </summary>
    IEnumerator checkInternetConnection() {
        WWW www = new WWW("http://google.com");
        yield return www;
        if (www.error != null) {
            ukaz_no_internet();
        }
    }

    public void ukaz_no_internet() {

        // Cancelling first makes a repeated call restart the sequence rather than stack tweens.
        // The banner slides to Y 0 over 1 s, waits 4 s, then slides back to Y 600 over 1 s.
        LeanTween.cancel(no_internet);
        LeanTween.moveY(no_internet, 0, 1).setOnComplete(
            delegate {
                LeanTween.moveY(no_internet, 600, 1).setDelay(4);
            }
        );
    }

    public void nakup_menu_prid() { //ukaze nákupu menu

        ovladanie2.zapni_ovladanie(false);
        LeanTween.moveX(nakup_menu, 0, 0.1f);
    }

    public void nakup_menu_odid() { //odinde nákupu menu

        ovladanie2.zapni_ovladanie(true);
        LeanTween.moveX(nakup_menu, 2500, 0.1f);
    }

    public void daily_menu_prid() { //ukaze daily menu

        ovladanie2.zapni_ovladanie(false);
        LeanTween.moveX(daily_menu, 0, 0.1f);
        
        // This runs only in the "_menu" scene while the level list is hidden: it plays a sound,
        // hides the hero and main menus and shows the levels.
        if (SceneManager.GetActiveScene().name == "_menu" && !_menu.levelky_ukazane) {
            GameObject.Find("Canvas/gramec").GetComponent<PlaySound>().zahraj_shot("respawn");
            Camera.main.GetComponent<_menu>().hero_menu_odid();
            Camera.main.GetComponent<_menu>().menu_odid();
            Camera.main.GetComponent<_menu>().levelky_prid();
        }
    }

    public void daily_menu_odid() { //odide daily menu

        ovladanie2.zapni_ovladanie(true);
        LeanTween.moveX(daily_menu, 2500, 0.1f);
        // Every close of the daily panel credits 40 through _menu.
        _menu.pripocitaj_a_animuj_nakupene_peniaze(40);
    }

    /// <summary>
    /// Being static, this relies on Start having already filled uspesny_nakup_menu. Both branches
    /// show the panel; the sound plays only when Purchaser.cas_hry exceeds 15.
    /// </summary>
    public static void ukaz_uspesny_nakup() { //ukaze úspesný nákup menu

        if (Purchaser.cas_hry > 15) { //ak hrac uz hodnu hra tak mu ukazem menu s radostnym zvukom
            GameObject.Find("Canvas/gramec").GetComponent<PlaySound>().zahraj_shot("positivewin");
            LeanTween.moveX(uspesny_nakup_menu, 0, 0.1f);
        }
        else {
            LeanTween.moveX(uspesny_nakup_menu, 0, 0.1f);
        }
    }

    public void uspesny_nakup_odid() { //odinde úspesný nákup menu

        // This panel leaves to the left at -5500, while the others leave to X 2500.
        LeanTween.moveX(uspesny_nakup_menu, -5500, 0.1f);
    }

    public void kup_balik01() {
        Purchaser.BuyProductID(Purchaser.id_balik01);

    }
    public void kup_balik02() {
        Purchaser.BuyProductID(Purchaser.id_balik02);

    }
    public void kup_balik03() {
        Purchaser.BuyProductID(Purchaser.id_balik03);

    }
    public void kup_no_ads() {
        Purchaser.BuyProductID(Purchaser.id_no_ads);

    }
    public void kup_no_ads2() {
        Purchaser.BuyProductID(Purchaser.id_no_ads2);
    }


}
