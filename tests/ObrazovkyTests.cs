/*
 * Covers the loading screen, the main menu and the shop canvas by loading scenes into a fresh
 * world from Nova and driving them with P scripts. The save test points PlayerPrefs.subor at a
 * temporary file, so it can save, reset and load again. The internet test first points
 * Player.www_host at a loopback port it expects to fail. It then starts a one-shot local listener
 * that answers a single HTTP request, so the same check sees a success.
 */
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using UnityEngine;
using UnityEngine.Audio;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;
using static Hra;

/// <summary>Loading screen, menu, daily reward, shop, internet check, no-ads button, sound, Facebook.</summary>
public class ObrazovkyTests {

	static string Scena { get { return SceneManager.GetActiveScene().name; } }
	static float X(string cesta) { return G(cesta).transform.localPosition.x; }

	[Fact]
	public void Nacitavacia_obrazovka_otvori_scenu_az_s_plnym_barom() {
		Nova();
		// Half a second into _scene_medzi the bar is between 0.3 and 0.6 full and the scene has
		// not switched; one second later _menu is active.
		P("load _scene_medzi\nwait 0.5");
		Assert.Equal("_scene_medzi", Scena);
		Assert.InRange(K<Image>("Canvas/bar").fillAmount, 0.3f, 0.6f);
		P("wait 1");
		Assert.Equal("_menu", Scena);
	}

	[Fact]
	public void Menu_nacita_ulozenu_hru_po_restarte_a_ukaze_levelky() {
		Nova();
		// A temporary file backs PlayerPrefs for the save and is deleted once the reload has read
		// it.
		string subor = Path.GetTempFileName();
		PlayerPrefs.subor = subor;
		_menu.levelka = 9;
		_menu.peniaze = 160;
		_menu.pole_hviezdy[3] = "101";
		_menu.uloz_hru();
		// Nova and Player.Reset start clean, but subor is set again, so loading _menu reads what
		// uloz_hru wrote.
		Nova();
		PlayerPrefs.subor = subor;
		Player.Reset();
		// With both flags set, the load shows the level list and the privacy page at 0 and keeps
		// the menu and hero menu at 2500; ukaz_hned_levelky is cleared after use.
		_menu.ukaz_hned_levelky = true;
		_menu.ukaz_privacy = true;
		P("load _menu\nwait 0.5");
		File.Delete(subor);
		Assert.True(_menu.hra_ulozena);
		Assert.Equal(9, _menu.levelka);
		Assert.Equal("101", _menu.pole_hviezdy[3]);
		Assert.Equal("<sprite=5>160<sprite=0>", Text("Canvas/peniaze_txt"));
		Assert.True(_menu.levelky_ukazane);
		Assert.False(_menu.ukaz_hned_levelky);
		Assert.Equal(0, X("Canvas/levelky"));
		Assert.Equal(0, X("Canvas/privacy"));
		Assert.Equal(2500, X("Canvas/menu"));
		Assert.Equal(2500, X("Canvas/hero_menu"));
	}

	[Fact]
	public void Denna_odmena_otvori_levelky_a_zatvorenie_prida_40() {
		Nova();
		// The daily reward shows its menu together with the level list.
		P("load _menu\nwait 0.5\nsend Canvas_nakup/nakup_menu daily_menu_prid\nwait 0.5");
		Assert.Equal(0, X("Canvas_nakup/daily_menu"));
		Assert.True(_menu.levelky_ukazane);
		Assert.Equal(0, X("Canvas/levelky"));
		// Closing it adds 40 coins, saves them under peniaze and moves the menu to 2500.
		P("send Canvas_nakup/nakup_menu daily_menu_odid\nwait 1.5");
		Assert.Equal(40, _menu.peniaze);
		Assert.Equal(40, PlayerPrefs.GetInt("peniaze"));
		Assert.Equal("<sprite=5>40<sprite=0>", Text("Canvas/peniaze_txt"));
		Assert.Equal(2500, X("Canvas_nakup/daily_menu"));
	}

	[Fact]
	public void Obchod_neplateny_neda_nic_plateny_da_peniaze_a_no_ads() {
		Nova();
		// Before the store is marked paid, buying balik01 and no ads gives nothing: coins stay 0,
		// no no_ads key is stored and the success menu stays at -5500.
		P("load _menu\nwait 0.5\nsend Canvas_nakup/nakup_menu nakup_menu_prid\nwait 0.3\nsend Canvas_nakup/nakup_menu kup_balik01\nsend Canvas_nakup/nakup_menu kup_no_ads\nwait 0.5");
		Assert.Equal(0, X("Canvas_nakup/nakup_menu"));
		Assert.Equal(0, _menu.peniaze);
		Assert.False(PlayerPrefs.HasKey("no_ads"));
		Assert.Equal(-5500, X("Canvas_nakup/uspesny_nakup_menu"));
		// Once paid, balik02 adds Purchaser.peniaze_balik02 and shows the success menu;
		// kup_no_ads2 then stores no_ads without changing coins.
		sluzby.Obchod.nastav_zaplatene(true);
		P("send Canvas_nakup/nakup_menu kup_balik02\nwait 0.5");
		Assert.Equal(Purchaser.peniaze_balik02, _menu.peniaze);
		Assert.Equal(0, X("Canvas_nakup/uspesny_nakup_menu"));
		P("send Canvas_nakup/nakup_menu uspesny_nakup_odid\nsend Canvas_nakup/nakup_menu kup_no_ads2\nwait 0.5");
		Assert.True(PlayerPrefs.HasKey("no_ads"));
		Assert.Equal(Purchaser.peniaze_balik02, _menu.peniaze);
	}

	[Fact]
	public void Bez_internetu_vyjde_banner_s_internetom_nie() {
		Nova();
		P("load _menu\nwait 0.2");
		// The check against loopback port 1 is expected to fail, so the banner drops to y 0 and
		// returns to 600 after 6 s.
		Player.www_host = "127.0.0.1:1";
		P("send Canvas_nakup/nakup_menu cekni_internet\nwait 1.5");
		Assert.Equal(0, G("Canvas_nakup/no_internet").transform.localPosition.y);
		P("wait 6");
		Assert.Equal(600, G("Canvas_nakup/no_internet").transform.localPosition.y);

		// Port 0 lets the system pick a free port, read back from LocalEndpoint below.
		var server = new TcpListener(IPAddress.Loopback, 0);
		server.Start();
		// The background thread accepts one client, reads up to 4096 bytes of its request, answers
		// a fixed 200 OK with a two-byte body and closes.
		new Thread(() => {
			using (var k = server.AcceptTcpClient()) {
				var s = k.GetStream();
				s.Read(new byte[4096], 0, 4096);
				byte[] odpoved = System.Text.Encoding.ASCII.GetBytes("HTTP/1.1 200 OK\r\nContent-Length: 2\r\nConnection: close\r\n\r\nok");
				s.Write(odpoved, 0, odpoved.Length);
			}
		}) { IsBackground = true }.Start();
		Player.www_host = "127.0.0.1:" + ((IPEndPoint)server.LocalEndpoint).Port;
		// With a reply the banner never leaves 600.
		P("send Canvas_nakup/nakup_menu cekni_internet\nwait 1.5");
		server.Stop();
		Assert.Equal(600, G("Canvas_nakup/no_internet").transform.localPosition.y);
	}

	[Fact]
	public void No_ads_tlacidlo_zmizne_s_klucom_no_ads() {
		Nova();
		P("load _menu\nwait 1.2");
		Assert.True(G("Canvas/no_ads_btn/obr").activeSelf);
		// The key is set while the menu runs; the button reads it again within the next 1.2 s and
		// hides its image.
		PlayerPrefs.SetInt("no_ads", 1);
		P("wait 1.2");
		Assert.False(G("Canvas/no_ads_btn/obr").activeSelf);
	}

	[Fact]
	public void Vypnuta_hudba_sa_ulozi_a_plati_aj_po_novom_starte() {
		Nova();
		// Toggling music off saves -80 under music_volume. After a reload the mixer, the button
		// state and its second sprite all follow that value, while sound effects stay on at
		// zmena_decibelov_sound_fx.
		P("load _menu\nwait 0.2\nsend Canvas/music_btn prepni");
		Assert.Equal(-80, PlayerPrefs.GetInt("music_volume"));
		P("load _menu\nwait 0.2");
		prepni_button hudba = K<prepni_button>("Canvas/music_btn"), zvuky = K<prepni_button>("Canvas/sound_fx_btn");
		Assert.False(hudba.zapnuty);
		Assert.Same(hudba.mySecondImage, K<Image>("Canvas/music_btn").sprite);
		float db;
		Assert.True(hudba.masterMixer.GetFloat("music_volume", out db));
		Assert.Equal(-80, db);
		Assert.True(zvuky.zapnuty);
		Assert.True(zvuky.masterMixer.GetFloat("sound_fx_volume", out db));
		Assert.Equal(_menu.zmena_decibelov_sound_fx, db);
		// Toggling back saves 0 and restores the first sprite.
		P("send Canvas/music_btn prepni");
		Assert.Equal(0, PlayerPrefs.GetInt("music_volume"));
		Assert.Same(hudba.myFirstImage, K<Image>("Canvas/music_btn").sprite);
	}

	[Fact]
	public void Facebook_otvori_aplikaciu_ak_je_nainstalovana_inak_web() {
		Nova();
		P("load _menu\nwait 0.1\nsend Canvas/facebook_btn goto_facebook\nandroid com.other com.facebook.katana\nsend Canvas/facebook_btn goto_facebook");
		Assert.StartsWith("open URL https://www.facebook.com/", vystup[vystup.Count - 2]);
		Assert.Equal("open URL fb://page/1000000000000001", vystup[vystup.Count - 1]);
	}
}
