// Replacement for the LeanTween tween library, written from its callers in src/: tweens run on the
// player loop in scaled time, in the order made, with delays, easing, ping-pong, repeats and
// callbacks. Only the calls the scripts make.
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class LTDescr {
	internal GameObject objekt;
	internal float cas, trvanie, oneskorenie;
	internal int snimka, opakovania = 1, hotove_opakovania;
	internal bool ping_pong, spat, bezi, jeden_krok;
	internal Func<Vector3> zaciatok;
	internal Vector3 od, kam;
	internal Action<Vector3> nastav;
	internal Func<float, float> krivka = p => p;
	internal Action hotovo;
	internal Action<float> pri_zmene;
	internal Action<Vector3> pri_zmene3;

	public LTDescr setDelay(float d) { oneskorenie = d; return this; }
	public LTDescr setOnComplete(Action a) { hotovo = a; return this; }
	public LTDescr setOnUpdate(Action<float> a) { pri_zmene = a; return this; }
	public LTDescr setOnUpdate(Action<Vector3> a) { pri_zmene3 = a; return this; }
	/// <summary>Back and forth: n round trips, or for ever.</summary>
	public LTDescr setLoopPingPong() { return setLoopPingPong(-1); }
	public LTDescr setLoopPingPong(int n) { ping_pong = true; opakovania = n <= 0 ? -1 : n * 2; return this; }
	/// <summary>n runs in all (-1: for ever); a ping-pong counts each way.</summary>
	public LTDescr setRepeat(int n) { opakovania = n; return this; }
	public LTDescr setEaseInSine() { krivka = p => 1 - Mathf.Cos(p * Mathf.PI / 2); return this; }
	public LTDescr setEaseLinear() { krivka = p => p; return this; }
	public LTDescr setEaseOutBounce() {
		krivka = p => {
			if (p < 1 / 2.75f) { return 7.5625f * p * p; }
			if (p < 2 / 2.75f) { p -= 1.5f / 2.75f; return 7.5625f * p * p + 0.75f; }
			if (p < 2.5f / 2.75f) { p -= 2.25f / 2.75f; return 7.5625f * p * p + 0.9375f; }
			p -= 2.625f / 2.75f;
			return 7.5625f * p * p + 0.984375f;
		};
		return this;
	}

	/// <summary>Moves the tween on by dt; true once it has ended.</summary>
	internal bool Krok(float dt) {
		if (objekt is object && objekt == null) { return true; }
		if (!bezi) {
			oneskorenie -= dt;
			if (oneskorenie > 0) { return false; }
			dt = -oneskorenie;
			bezi = true;
			if (zaciatok != null) { od = zaciatok(); }
		}
		cas += dt;
		float p = trvanie <= 0 ? 1 : Mathf.Clamp01(cas / trvanie);
		float k = krivka(spat ? 1 - p : p);
		Vector3 v = od + (kam - od) * k;
		if (nastav != null) { nastav(v); }
		if (pri_zmene != null) { pri_zmene(v.x); }
		if (pri_zmene3 != null) { pri_zmene3(v); }
		if (p < 1) { return false; }
		hotove_opakovania++;
		bool koniec = opakovania >= 0 && hotove_opakovania >= opakovania;
		if (jeden_krok || koniec) { if (hotovo != null) { hotovo(); } }
		if (koniec) { return true; }
		cas = 0;
		if (ping_pong) { spat = !spat; }
		return false;
	}
}

/// <summary>Only declared: funny_tween keeps a field of it.</summary>
public class LTSpline { }

public static class LeanTween {
	static List<LTDescr> tweeny = new List<LTDescr>();

	internal static void Vycisti() { tweeny.Clear(); }

	/// <summary>Runs once a frame on the player loop; a tween starts moving the frame after it was made.</summary>
	internal static void Aktualizuj() {
		foreach (LTDescr d in tweeny.ToArray()) {
			if (d.snimka == Player.snimka || !tweeny.Contains(d)) { continue; }
			bool koniec;
			try { koniec = d.Krok(Time.deltaTime); } catch (Exception e) { Player.Zaznamenaj(e, "tween"); koniec = true; }
			if (koniec) { tweeny.Remove(d); }
		}
	}

	static LTDescr Pridaj(GameObject g, float trvanie, Func<Vector3> zaciatok, Vector3 kam, Action<Vector3> nastav) {
		var d = new LTDescr { objekt = g, trvanie = trvanie, zaciatok = zaciatok, kam = kam, nastav = nastav, snimka = Player.snimka };
		tweeny.Add(d);
		return d;
	}
	static LTDescr Pridaj(GameObject g, float trvanie, Func<float> zaciatok, float kam, Action<float> nastav) {
		return Pridaj(g, trvanie, () => new Vector3(zaciatok(), 0, 0), new Vector3(kam, 0, 0), nastav == null ? null : (Action<Vector3>)(v => nastav(v.x)));
	}

	public static LTDescr value(GameObject g, float od, float kam, float trvanie) { return Pridaj(g, trvanie, () => od, kam, null); }
	public static LTDescr value(GameObject g, Vector3 od, Vector3 kam, float trvanie) { return Pridaj(g, trvanie, () => od, kam, null); }

	public static LTDescr moveX(RectTransform r, float x, float t) { return Pridaj(r.gameObject, t, () => r.anchoredPosition.x, x, v => r.anchoredPosition = new Vector2(v, r.anchoredPosition.y)); }
	public static LTDescr moveY(RectTransform r, float y, float t) { return Pridaj(r.gameObject, t, () => r.anchoredPosition.y, y, v => r.anchoredPosition = new Vector2(r.anchoredPosition.x, v)); }
	public static LTDescr move(RectTransform r, Vector3 kam, float t) { return Pridaj(r.gameObject, t, () => r.anchoredPosition, kam, v => r.anchoredPosition = v); }
	public static LTDescr moveX(GameObject g, float x, float t) { Transform tr = g.transform; return Pridaj(g, t, () => tr.position.x, x, v => tr.position = new Vector3(v, tr.position.y, tr.position.z)); }
	public static LTDescr moveY(GameObject g, float y, float t) { Transform tr = g.transform; return Pridaj(g, t, () => tr.position.y, y, v => tr.position = new Vector3(tr.position.x, v, tr.position.z)); }

	public static LTDescr scale(GameObject g, Vector3 kam, float t) { Transform tr = g.transform; return Pridaj(g, t, () => tr.localScale, kam, v => tr.localScale = v); }
	public static LTDescr scale(RectTransform r, Vector3 kam, float t) { return scale(r.gameObject, kam, t); }
	public static LTDescr scaleX(GameObject g, float x, float t) { Transform tr = g.transform; return Pridaj(g, t, () => tr.localScale.x, x, v => tr.localScale = new Vector3(v, tr.localScale.y, tr.localScale.z)); }
	public static LTDescr scaleY(GameObject g, float y, float t) { Transform tr = g.transform; return Pridaj(g, t, () => tr.localScale.y, y, v => tr.localScale = new Vector3(tr.localScale.x, v, tr.localScale.z)); }

	/// <summary>The alpha of the RectTransform's Image.</summary>
	public static LTDescr alpha(RectTransform r, float a, float t) {
		Image i = r.GetComponent<Image>();
		return Pridaj(r.gameObject, t, () => i.color.a, a, v => i.color.a = v);
	}
	public static LTDescr size(RectTransform r, Vector2 kam, float t) { return Pridaj(r.gameObject, t, () => r.sizeDelta, kam, v => r.sizeDelta = v); }

	public static LTDescr rotateZ(GameObject g, float z, float t) {
		Transform tr = g.transform;
		return Pridaj(g, t, () => tr.localEulerAngles.z, z, v => tr.localEulerAngles = new Vector3(tr.localEulerAngles.x, tr.localEulerAngles.y, v));
	}
	public static LTDescr rotateAroundLocal(RectTransform r, Vector3 os, float uhol, float t) {
		Vector3 zac = Vector3.zero;
		return Pridaj(r.gameObject, t, () => { zac = r.localEulerAngles; return 0; }, uhol, v => r.localEulerAngles = zac + os * v);
	}

	public static LTDescr delayedCall(float t, Action a) { return delayedCall(null, t, a); }
	public static LTDescr delayedCall(GameObject g, float t, Action a) {
		LTDescr d = Pridaj(g, t, () => 0, 0, null).setOnComplete(a);
		d.jeden_krok = true;
		return d;
	}

	public static void cancel(GameObject g) { tweeny.RemoveAll(d => d.objekt == g); }
	public static void cancel(RectTransform r) { cancel(r.gameObject); }
}
