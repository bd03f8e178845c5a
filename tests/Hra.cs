// Test helper: a fresh game for each test, driven through the example host's commands.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using TMPro;
using UnityEngine;

[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

public static class Hra {
	static List<(FieldInfo, object)> zaciatok;
	public static List<string> vystup = new List<string>();

	/// <summary>Every static of the game's own classes back to its start value, an empty scene and no saved prefs.</summary>
	public static void Nova() {
		if (zaciatok == null) {
			zaciatok = typeof(_menu).Assembly.GetTypes().Where(t => t.Namespace == null && !t.IsGenericTypeDefinition)
				.SelectMany(t => t.GetFields(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic))
				.Where(f => !f.IsLiteral && !f.IsInitOnly && !f.Name.Contains("<"))
				.Select(f => (f, Kopia(f.GetValue(null)))).ToList();
		}
		foreach (var (f, v) in zaciatok) { f.SetValue(null, Kopia(v)); }
		sluzby.Obchod.nastav_zaplatene(false);
		PlayerPrefs.subor = null;
		Player.Reset();
		vystup.Clear();
		Player.vystup = s => vystup.Add(s);
		Player.www_host = "127.0.0.1";
		Player.android_balicky.Clear();
	}
	static object Kopia(object v) { return v is Array ? ((Array)v).Clone() : v; }

	public static void P(string prikazy) {
		foreach (string r in prikazy.Split('\n')) { Player.Prikaz(r); }
	}

	/// <summary>The menu, then the level's scene through the loading screen, level l being played.</summary>
	public static void Levelka(int l, string pred = "") {
		Nova();
		P("load _scene_medzi\nwait 3\n" + pred + "\nstatic _menu.hrana_levelka " + l + "\nstatic _menu.scena_po_medziscene " + _menu.nazov_sceny_podla_lev(l) + "\nload _scene_medzi\nwait 3");
	}

	public static GameObject G(string cesta) {
		GameObject g = GameObject.Find(cesta);
		if (g != null) { return g; }
		string[] c = cesta.Split(new[] { '/' }, 2);
		return GameObject.Find(c[0]).transform.Find(c[1]).gameObject;
	}
	public static T K<T>(string cesta) { return G(cesta).GetComponent<T>(); }
	public static string Text(string cesta) { return K<TextMeshProUGUI>(cesta).text; }
	public static flip_controller_skript Flip { get { return K<flip_controller_skript>("panko/ragdoll_panko"); } }
	public static _game Game { get { return Camera.main.GetComponent<_game>(); } }

	/// <summary>Press, release, press, hold, release, then the body placed with its front foot at x, y and the foot and its sensors touching the ground.</summary>
	public static void Flip_na_vlajku(float x = 8, float y = 4, string plosina = "prvky/plosina01") {
		P("mouse 640 360\ndown\nwait 0.5\nup\nwait 0.6\ndown\nwait 0.3\nup\nset panko/ragdoll_panko/torso rotation 0"
			+ "\nset panko/ragdoll_panko/torso Rigidbody.velocity 0,0,0\nset panko/ragdoll_panko/torso Rigidbody.angularVelocity 0,0,0"
			+ "\nset panko/ragdoll_panko/torso position " + (x - 0.25f) + "," + (y + 1.2f)
			+ "\ntouch panko/ragdoll_panko/front_foot_r " + plosina
			+ "\ntouch panko/ragdoll_panko/front_foot_r/bradavica1 " + plosina
			+ "\ntouch panko/ragdoll_panko/front_foot_r/bradavica2 " + plosina + "\nwait 3");
	}
}
