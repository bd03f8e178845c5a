// Stand-in for Unity's player (not Unity): the frame loop, messages by name, coroutines, scene and
// prefab loading from command lists, Instantiate, and the reader of the README's commands.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using UnityEngine.SceneManagement;

namespace UnityEngine {

	public static class Player {
		/// <summary>The folder holding scenes/ and resources/.</summary>
		public static string koren = NajdiKoren();
		/// <summary>Where WWW requests go ("host" or "host:port"): this machine unless set.</summary>
		public static string www_host = "127.0.0.1";
		public static List<string> android_balicky = new List<string>();
		public static Action<string> vystup = Console.WriteLine;
		/// <summary>Exceptions the game's messages threw, as Unity's console would show them.</summary>
		public static List<Exception> chyby = new List<Exception>();
		public static string scena = "";
		public static int snimka;
		public static float realny_cas;
		public static bool ukoncene;
		public const int sirka_obrazovky = 1280, vyska_obrazovky = 720;

		internal static List<GameObject> korene = new List<GameObject>();
		static List<GameObject> ciel = korene;
		internal static List<Object> na_znicenie = new List<Object>();
		internal static List<AsyncOperation> nacitavania = new List<AsyncOperation>();
		static List<Coroutine> korutiny = new List<Coroutine>();
		static List<GameObject> nezobudene = new List<GameObject>();
		static Dictionary<string, Type> typy;
		static string cakajuca_scena;
		static bool v_snimke, odlozene, budovanie;
		static float fixne;

		static string NajdiKoren() {
			foreach (string zac in new[] { Directory.GetCurrentDirectory(), AppContext.BaseDirectory }) {
				for (var d = new DirectoryInfo(zac); d != null; d = d.Parent) {
					string e = Path.Combine(d.FullName, "example");
					if (Directory.Exists(Path.Combine(e, "scenes"))) { return e; }
				}
			}
			return "example";
		}

		public static void Vypis(object o) { vystup(o == null ? "Null" : o.ToString()); }

		/// <summary>Empties the scene, time, input, tweens and the prefs in memory, then reads the prefs file.</summary>
		public static void Reset() {
			korene.Clear(); nezobudene.Clear(); na_znicenie.Clear(); nacitavania.Clear(); korutiny.Clear(); chyby.Clear();
			Physics.ignorovane.Clear();
			LeanTween.Vycisti();
			Time.timeScale = 1; Time.time = 0; Time.timeSinceLevelLoad = 0; Time.deltaTime = 0;
			Input.drzane = Input.stlacene = Input.pustene = false; Input.kluc = KeyCode.None;
			AudioListener.volume = 1;
			scena = ""; cakajuca_scena = null; ukoncene = false; fixne = 0;
			PlayerPrefs.Nacitaj();
		}

		// ---- objects ----
		internal static void ZoznamPridaj(GameObject g) {
			g.zoznam = ciel;
			ciel.Add(g);
			if (budovanie || ciel != korene) { nezobudene.Add(g); } else { g.zobudeny = true; }
		}
		internal static void ZoznamOdober(GameObject g) { if (g.zoznam != null) { g.zoznam.Remove(g); g.zoznam = null; } }

		internal static IEnumerable<GameObject> Objekty(bool aj_neaktivne) {
			return korene.ToList().SelectMany(g => g.transform.Strom()).Select(t => t.gameObject)
				.Where(g => !g.znicene && (aj_neaktivne || g.activeInHierarchy));
		}
		internal static IEnumerable<Component> Komponenty(bool aj_neaktivne) {
			return Objekty(aj_neaktivne).SelectMany(g => g.komponenty.ToList()).Where(k => !k.znicene);
		}

		static bool Sedi(Transform t, string[] casti) {
			for (int i = casti.Length - 1; i >= 0; i--, t = t.parent) {
				if (t == null || t.name != casti[i]) { return false; }
			}
			return true;
		}
		/// <summary>"a/b/c" matches that chain at any depth; the newest match (the hero is made after the level), an active one first.</summary>
		internal static GameObject Najdi(string cesta, bool prikaz) {
			string[] casti = cesta.Split('/');
			var l = Objekty(prikaz).Where(g => Sedi(g.transform, casti));
			return l.LastOrDefault(g => g.activeInHierarchy) ?? l.LastOrDefault();
		}

		internal static GameObject Kopiruj(Object original, Transform rodic, bool svetove) {
			GameObject zdroj = original as GameObject ?? ((Component)original).gameObject;
			var mapa = new Dictionary<Object, Object>();
			bool do_sceny = ciel == korene;
			GameObject kopia = KopirujStrom(zdroj.transform, mapa);
			kopia.name = zdroj.name + "(Clone)";
			foreach (var p in mapa) { if (p.Value is Component) { PrepisPolia(p.Key, p.Value, mapa); } }
			if (rodic == null || svetove) {
				kopia.transform.position = zdroj.transform.position;
				kopia.transform.eulerAngles = zdroj.transform.eulerAngles;
			}
			if (rodic != null) {
				if (svetove) { kopia.transform.parent = rodic; } else { kopia.transform.NastavRodica(rodic); }
			}
			if (do_sceny && !odlozene) { Zobud(kopia.transform); }
			return kopia;
		}
		static GameObject KopirujStrom(Transform t, Dictionary<Object, Object> mapa) {
			GameObject g = new GameObject(t.name, t is RectTransform) { tag = t.gameObject.tag };
			g.aktivny = t.gameObject.aktivny;
			mapa[t.gameObject] = g;
			mapa[t] = g.transform;
			g.transform.localPosition = t.localPosition;
			g.transform.lokalne_uhly = t.lokalne_uhly;
			g.transform.localScale = t.localScale;
			if (t is RectTransform) { ((RectTransform)g.transform).sizeDelta = ((RectTransform)t).sizeDelta; }
			foreach (Component k in t.gameObject.komponenty) {
				if (k is Transform || k.znicene) { continue; }
				Component n = Novy(k.GetType());
				n.gameObject = g;
				g.komponenty.Add(n);
				mapa[k] = n;
			}
			foreach (Transform d in t.deti) {
				if (!d.gameObject.znicene) { KopirujStrom(d, mapa).transform.NastavRodica(g.transform); }
			}
			return g;
		}
		/// <summary>A new component whose serialized fields of [Serializable] classes hold new objects, as Unity fills them.</summary>
		internal static Component Novy(Type t) {
			Component k = (Component)Activator.CreateInstance(t);
			foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public)) {
				Type ft = f.FieldType;
				if (f.GetValue(k) == null && SerializovanaTrieda(ft) && !ft.IsArray && ft.GetConstructor(Type.EmptyTypes) != null) {
					f.SetValue(k, Activator.CreateInstance(ft));
				}
			}
			return k;
		}
		/// <summary>A [Serializable] class that Unity keeps by value inside a component.</summary>
		static bool SerializovanaTrieda(Type t) { return t.IsClass && t.IsSerializable && !typeof(Object).IsAssignableFrom(t) && t != typeof(string); }
		// Copies what Unity would serialize: public fields (and the enabled flag), references inside the tree pointing to the copies.
		static void PrepisPolia(Object z, Object na, Dictionary<Object, Object> mapa) {
			// Only public fields are copied here, unlike Unity. Unity also copies private fields
			// marked [SerializeField] and leaves out public ones it does not serialize, such as
			// those marked [NonSerialized].
			if (z is Behaviour) { ((Behaviour)na).zapnuty = ((Behaviour)z).zapnuty; }
			for (Type t = z.GetType(); t != typeof(Component); t = t.BaseType) {
				foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.DeclaredOnly)) {
					f.SetValue(na, KopiaHodnoty(f.GetValue(z), mapa));
				}
			}
		}
		static object KopiaHodnoty(object v, Dictionary<Object, Object> mapa) {
			if (v is Object) { return mapa.TryGetValue((Object)v, out Object n) ? n : v; }
			if (v is Array) {
				Array a = (Array)((Array)v).Clone();
				for (int i = 0; i < a.Length; i++) { a.SetValue(KopiaHodnoty(a.GetValue(i), mapa), i); }
				return a;
			}
			if (v is IList && v.GetType().IsGenericType) {
				IList l = (IList)Activator.CreateInstance(v.GetType());
				foreach (object o in (IList)v) { l.Add(KopiaHodnoty(o, mapa)); }
				return l;
			}
			if (v != null && SerializovanaTrieda(v.GetType())) {
				return typeof(object).GetMethod("MemberwiseClone", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(v, null);
			}
			return v;
		}

		// ---- messages ----
		static Dictionary<(Type, string), MethodInfo> metody = new Dictionary<(Type, string), MethodInfo>();
		static MethodInfo Metoda(Type t, string meno) {
			if (!metody.TryGetValue((t, meno), out MethodInfo m)) {
				for (Type x = t; x != null && m == null; x = x.BaseType) {
					m = x.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)
						.FirstOrDefault(y => y.Name == meno && y.GetParameters().Length <= 1);
				}
				metody[(t, meno)] = m;
			}
			return m;
		}
		/// <summary>Calls the method by name, private or public; what it throws is logged, as Unity does.</summary>
		internal static void Posli(Component k, string meno, object arg = null) {
			MethodInfo m = Metoda(k.GetType(), meno);
			if (m == null) { return; }
			ParameterInfo[] p = m.GetParameters();
			if (p.Length == 1 && arg is string && p[0].ParameterType != typeof(string)) { arg = Hodnota((string)arg, p[0].ParameterType); }
			try {
				m.Invoke(k, p.Length == 0 ? null : new[] { arg });
			} catch (TargetInvocationException e) {
				Zaznamenaj(e.InnerException, k.GetType().Name + "." + meno);
			}
		}
		internal static void Zaznamenaj(Exception e, string kde) {
			chyby.Add(e);
			Vypis("exception in " + kde + ": " + e.GetType().Name + ": " + e.Message);
		}
		static bool Bezi(Component k) { return k is MonoBehaviour && !k.znicene && ((MonoBehaviour)k).zobudeny && ((Behaviour)k).enabled && k.gameObject.activeInHierarchy; }
		/// <summary>To every running script that has had its Start.</summary>
		static void PosliVsetkym(string meno) {
			foreach (Component k in Komponenty(false).ToList()) {
				if (Bezi(k) && ((MonoBehaviour)k).spusteny) { Posli(k, meno); }
			}
		}

		/// <summary>Awake the first time (then OnEnable if enabled); OnEnable again after that.</summary>
		internal static void Zobud(Component k) {
			if (!(k is MonoBehaviour) || k.znicene) { return; }
			MonoBehaviour mb = (MonoBehaviour)k;
			if (!mb.zobudeny) {
				mb.zobudeny = true;
				Posli(k, "Awake");
			}
			if (mb.enabled && !k.znicene) { Posli(k, "OnEnable"); }
		}
		static void Zobud(Transform t) {
			foreach (Transform x in t.Strom()) { x.gameObject.zobudeny = true; }
			foreach (Component k in t.VsetkyKomponenty().ToList()) {
				if (k is MonoBehaviour && !((MonoBehaviour)k).zobudeny) { Zobud(k); }
			}
		}
		/// <summary>What was built since the last wake gets OnValidate, then Awake and OnEnable.</summary>
		static void ZobudNove() {
			var l = nezobudene.Where(g => g.zoznam == korene || g.transform.parent != null).ToList();
			nezobudene.Clear();
			// OnValidate is sent here in the running game too, unlike Unity, where it is an
			// editor-only message.
			foreach (GameObject g in l) { foreach (Component k in g.komponenty.ToList()) { Posli(k, "OnValidate"); } }
			foreach (GameObject g in l) { if (!g.znicene && g.transform.parent == null) { Zobud(g.transform); } }
			foreach (GameObject g in l) { if (!g.znicene && !g.zobudeny) { Zobud(g.transform); } }
		}

		// ---- coroutines ----
		internal static Coroutine Korutina(MonoBehaviour mb, IEnumerator e) {
			var c = new Coroutine { vlastnik = mb };
			c.zasobnik.Push(e);
			if (!Krok(c)) { korutiny.Add(c); }
			return c;
		}
		static bool Krok(Coroutine c) {
			if (c.caka is AsyncOperation && !((AsyncOperation)c.caka).isDone) { return false; }
			if (c.caka is WWW && !((WWW)c.caka).isDone) { return false; }
			c.caka = null;
			while (c.zasobnik.Count > 0) {
				IEnumerator e = c.zasobnik.Peek();
				bool dalej;
				try { dalej = e.MoveNext(); } catch (Exception x) { Zaznamenaj(x, c.vlastnik.GetType().Name + " coroutine"); return true; }
				if (!dalej) { c.zasobnik.Pop(); continue; }
				if (e.Current is IEnumerator) { c.zasobnik.Push((IEnumerator)e.Current); continue; }
				c.caka = e.Current;
				return false;
			}
			return true;
		}

		// ---- frames ----
		/// <summary>One frame: 1/50 s of real time, scaled by Time.timeScale.</summary>
		public static void Snimka() {
			ZobudNove();
			v_snimke = true;
			snimka++;
			realny_cas += 0.02f;
			// Unlike Unity, a frame's length is fixed rather than measured, so Time.deltaTime
			// changes only with Time.timeScale.
			float dt = 0.02f * Time.timeScale;
			Time.time += dt;
			Time.timeSinceLevelLoad += dt;
			foreach (Component k in Komponenty(false).ToList()) {
				if (Bezi(k) && !((MonoBehaviour)k).spusteny) { ((MonoBehaviour)k).spusteny = true; Posli(k, "Start"); }
			}
			fixne += dt;
			Time.deltaTime = Time.fixedDeltaTime;
			while (fixne >= Time.fixedDeltaTime - 1e-6f) {
				fixne -= Time.fixedDeltaTime;
				PosliVsetkym("FixedUpdate");
				foreach (Rigidbody rb in Komponenty(false).OfType<Rigidbody>().ToList()) { if (!rb.isKinematic) { rb.Krok(Time.fixedDeltaTime); } }
				foreach (Joint j in Komponenty(false).OfType<Joint>().ToList()) { j.Drz(); }
			}
			Time.deltaTime = dt;
			PosliVsetkym("Update");
			foreach (AsyncOperation ao in nacitavania.ToList()) {
				if (snimka > ao.snimka) { ao.progress = 0.9f; }
				if (ao.progress >= 0.9f && ao.allowSceneActivation && cakajuca_scena == null) { ao.hotove = true; cakajuca_scena = ao.scena; }
			}
			foreach (Coroutine c in korutiny.ToList()) {
				if (c.vlastnik.znicene || !c.vlastnik.gameObject.activeInHierarchy || Krok(c)) { korutiny.Remove(c); }
			}
			PosliVsetkym("LateUpdate");
			LeanTween.Aktualizuj();
			KoniecSnimky();
			Input.stlacene = Input.pustene = false;
			Input.kluc = KeyCode.None;
		}
		/// <summary>
		/// Destroyed objects and components get no OnDisable or OnDestroy here, unlike Unity, which
		/// sends them when it destroys them.
		/// </summary>
		static void KoniecSnimky() {
			foreach (Object o in na_znicenie.ToList()) {
				if (o is GameObject) {
					GameObject g = (GameObject)o;
					foreach (Transform t in g.transform.Strom()) { t.gameObject.znicene = true; t.gameObject.komponenty.ForEach(k => k.znicene = true); }
					if (g.transform.parent != null) { g.transform.parent.deti.Remove(g.transform); } else { ZoznamOdober(g); }
				} else if (o is Component) {
					o.znicene = true;
					((Component)o).gameObject.komponenty.Remove((Component)o);
				}
			}
			na_znicenie.Clear();
			v_snimke = false;
			if (cakajuca_scena != null) { string s = cakajuca_scena; cakajuca_scena = null; Nacitaj(s); }
		}

		// ---- scenes and prefabs ----
		internal static void NacitajScenu(string meno) {
			if (v_snimke) { cakajuca_scena = meno; } else { Nacitaj(meno); }
		}
		static void Nacitaj(string meno) {
			// Every root object is destroyed, with no way to keep one across loads as Unity's
			// DontDestroyOnLoad does.
			foreach (GameObject g in korene.ToList()) { Object.Destroy(g); }
			KoniecSnimky();
			korene.Clear(); nacitavania.Clear(); korutiny.Clear(); Physics.ignorovane.Clear();
			scena = meno;
			Time.timeSinceLevelLoad = 0;
			string subor = Path.Combine(koren, "scenes", meno + ".txt");
			// A scene with no file gives an empty scene and a printed line here, unlike Unity,
			// which logs an error and loads nothing.
			if (!File.Exists(subor)) { Vypis("scene " + meno + " not found: empty scene"); return; }
			Vykonaj(File.ReadAllLines(subor));
			ZobudNove();
		}
		internal static GameObject NacitajPrefab(string meno) {
			string subor = Path.Combine(koren, "resources", meno + ".txt");
			if (!File.Exists(subor)) { Vypis("resource " + meno + " not found"); return null; }
			var zoznam = new List<GameObject>();
			var stary = ciel;
			int pred = nezobudene.Count;
			ciel = zoznam;
			try { Vykonaj(File.ReadAllLines(subor)); } finally { ciel = stary; }
			nezobudene.RemoveRange(pred, nezobudene.Count - pred);
			return zoznam.FirstOrDefault();
		}
		/// <summary>Runs a scene's or prefab's commands; what they build wakes only once all are done.</summary>
		static void Vykonaj(IEnumerable<string> riadky) {
			bool stary = odlozene, b = budovanie;
			odlozene = budovanie = true;
			try { foreach (string r in riadky) { Prikaz(r); } } finally { odlozene = stary; budovanie = b; }
		}

		// ---- commands ----
		/// <summary>Reads commands until the end or Application.Quit.</summary>
		public static void Spusti(TextReader r) {
			string riadok;
			while (!ukoncene && (riadok = r.ReadLine()) != null) {
				try { Prikaz(riadok); } catch (Exception e) { Vypis("error: " + e.Message); }
			}
		}

		static Type Typ(string meno) {
			if (typy == null) {
				typy = new Dictionary<string, Type>();
				foreach (Type t in typeof(Player).Assembly.GetTypes()) { if (!t.IsNested && t.IsPublic) { typy[t.Name] = t; } }
			}
			if (!typy.TryGetValue(meno, out Type x)) { throw new Exception("unknown type " + meno); }
			return x;
		}
		static IEnumerable<GameObject> VCieli() { return ciel.SelectMany(x => x.transform.Strom()).Select(t => t.gameObject).Where(g => !g.znicene); }
		static GameObject Objekt(string cesta) {
			GameObject g = ciel == korene ? Najdi(cesta, true) : VCieli().LastOrDefault(x => Sedi(x.transform, cesta.Split('/')));
			if (g == null) { throw new Exception("no object " + cesta); }
			return g;
		}

		public static void Prikaz(string riadok) {
			string[] c = riadok.Trim().Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
			if (c.Length == 0 || c[0].StartsWith("#")) { return; }
			if (c[0] != "new" && c[0] != "set" && c[0] != "static" && !odlozene) { ZobudNove(); }
			switch (c[0]) {
				case "new": Nove(c); break;
				case "set": Nastav(Objekt(c[1]), c[2], Zvysok(riadok, 3)); break;
				case "static": {
					string[] tm = c[1].Split('.');
					Type t = Typ(tm[0]);
					if (t.Namespace != null || t.Name.StartsWith("LT") || t == typeof(LeanTween)) { throw new Exception(tm[0] + " is not the game's own class"); }
					NastavClen(t, null, tm[1], Zvysok(riadok, 2));
					break;
				}
				case "load": SceneManager.LoadScene(c[1]); break;
				case "wait": {
					int n = (int)Math.Round(float.Parse(c[1], CultureInfo.InvariantCulture) * 50);
					for (int i = 0; i < n && !ukoncene; i++) { Snimka(); }
					break;
				}
				case "mouse": Input.mousePosition = new Vector3(float.Parse(c[1], CultureInfo.InvariantCulture), float.Parse(c[2], CultureInfo.InvariantCulture), 0); break;
				case "down": Input.drzane = Input.stlacene = true; Snimka(); break;
				case "up": Input.drzane = false; Input.pustene = true; Snimka(); break;
				case "key": Input.kluc = (KeyCode)Enum.Parse(typeof(KeyCode), c[1]); Snimka(); break;
				case "send": Objekt(c[1]).SendMessage(c[2], c.Length > 3 ? Zvysok(riadok, 3) : null); break;
				case "touch": Kontakt(Objekt(c[1]), Objekt(c[2]), true); break;
				case "leave": Kontakt(Objekt(c[1]), Objekt(c[2]), false); break;
				case "show": Ukaz(Objekt(c[1]), c.Skip(2)); break;
				case "prefs": foreach (var p in PlayerPrefs.hodnoty) { Vypis(p.Key + " = " + p.Value); } break;
				case "android": android_balicky = c.Skip(1).ToList(); break;
				default: throw new Exception("unknown command " + c[0]);
			}
		}
		static string Zvysok(string riadok, int od) {
			string s = riadok.Trim();
			for (int i = 0; i < od; i++) { int k = s.IndexOf(' '); s = k < 0 ? "" : s.Substring(k).TrimStart(); }
			return s;
		}

		static void Nove(string[] c) {
			bool b = budovanie;
			budovanie = true;
			try { Nove2(c); } finally { budovanie = b; }
		}
		static void Nove2(string[] c) {
			string[] casti = c[1].Split('/');
			bool ui = c.Skip(2).Contains("RectTransform");
			Transform rodic = null;
			for (int i = 0; i < casti.Length - 1; i++) {
				GameObject g = VCieli().LastOrDefault(x => x.name == casti[i] && x.transform.parent == rodic);
				if (g == null) {
					g = new GameObject(casti[i], ui);
					if (rodic != null) { g.transform.NastavRodica(rodic); }
				}
				rodic = g.transform;
			}
			var o = new GameObject(casti.Last(), ui);
			if (rodic != null) { o.transform.NastavRodica(rodic); }
			foreach (string t in c.Skip(2)) { if (t != "RectTransform") { o.AddComponent(Typ(t)); } }
		}

		static void Nastav(GameObject g, string clen, string hodnota) {
			switch (clen) {
				case "tag": g.tag = hodnota; return;
				case "active": g.SetActive(bool.Parse(hodnota)); return;
				case "position": g.transform.position = (Vector3)Hodnota(hodnota, typeof(Vector3)); return;
				case "rotation": { Vector3 u = g.transform.eulerAngles; g.transform.eulerAngles = new Vector3(u.x, u.y, float.Parse(hodnota, CultureInfo.InvariantCulture)); return; }
			}
			string[] tm = clen.Split('.');
			object k = g.GetComponent(Typ(tm[0]));
			if (k == null) { throw new Exception(g.name + " has no " + tm[0]); }
			// a member of a member: Type.a.b
			for (int i = 1; i < tm.Length - 1; i++) { k = Hodnota(Clen(k.GetType(), tm[i]), k); }
			NastavClen(k.GetType(), k, tm[tm.Length - 1], hodnota);
		}
		static object Hodnota(MemberInfo m, object k) { return m is FieldInfo ? ((FieldInfo)m).GetValue(k) : ((PropertyInfo)m).GetValue(k); }
		const BindingFlags Vsetky = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Static | BindingFlags.FlattenHierarchy;
		static MemberInfo Clen(Type t, string meno) {
			for (Type x = t; x != null; x = x.BaseType) {
				MemberInfo m = (MemberInfo)x.GetField(meno, Vsetky) ?? x.GetProperty(meno, Vsetky);
				if (m != null) { return m; }
			}
			throw new Exception(t.Name + " has no member " + meno);
		}
		static void NastavClen(Type t, object k, string meno, string hodnota) {
			MemberInfo m = Clen(t, meno);
			if (m is FieldInfo) { ((FieldInfo)m).SetValue(k, Hodnota(hodnota, ((FieldInfo)m).FieldType)); }
			else { ((PropertyInfo)m).SetValue(k, Hodnota(hodnota, ((PropertyInfo)m).PropertyType)); }
		}
		static float F(string s) { return float.Parse(s, CultureInfo.InvariantCulture); }
		internal static object Hodnota(string s, Type t) {
			if (s.StartsWith("@")) {
				GameObject g = Objekt(s.Substring(1));
				if (t == typeof(GameObject)) { return g; }
				return typeof(Transform).IsAssignableFrom(t) ? g.transform : g.GetComponent(t);
			}
			if (s == "new" && typeof(Object).IsAssignableFrom(t)) { return Activator.CreateInstance(t); }
			if (t == typeof(string)) { return s.Replace("\\n", "\n"); }
			if (t.IsArray) {
				string[] p = s.Split(';');
				Array a = Array.CreateInstance(t.GetElementType(), s == "" ? 0 : p.Length);
				for (int i = 0; i < a.Length; i++) { a.SetValue(Hodnota(p[i].Trim(), t.GetElementType()), i); }
				return a;
			}
			if (t.IsEnum) { return Enum.Parse(t, s); }
			if (t == typeof(Vector2) || t == typeof(Vector3) || t == typeof(Color)) {
				float[] v = s.Split(',').Select(F).ToArray();
				if (t == typeof(Color)) { return new Color(v[0], v[1], v[2], v.Length > 3 ? v[3] : 1); }
				Vector3 r = new Vector3(v[0], v[1], v.Length > 2 ? v[2] : 0);
				return t == typeof(Vector2) ? (object)(Vector2)r : r;
			}
			return Convert.ChangeType(s, t, CultureInfo.InvariantCulture);
		}

		/// <summary>Contact between the two objects' colliders: trigger messages where either is a trigger (the trigger's object first, so what it adds hears the same contact), collision messages otherwise.</summary>
		static void Kontakt(GameObject a, GameObject b, bool zaciatok) {
			ZobudNove();
			Collider ca = a.GetComponent<Collider>(), cb = b.GetComponent<Collider>();
			if (ca == null || cb == null || !ca.enabled || !cb.enabled || Physics.ignorovane.Contains((ca, cb))) { Vypis("no contact between " + a.name + " and " + b.name); return; }
			bool trigger = ca.isTrigger || cb.isTrigger;
			foreach (var (x, ty, druhy) in new[] { (a, ca, cb), (b, cb, ca) }.OrderBy(s => !s.Item2.isTrigger)) {
				object arg = trigger ? (object)druhy : new Collision { collider = druhy, contacts = new[] { new ContactPoint { thisCollider = ty, otherCollider = druhy } } };
				string sprava = (trigger ? "OnTrigger" : "OnCollision") + (zaciatok ? "Enter" : "Exit");
				foreach (Component k in x.komponenty.ToList()) { if (k is MonoBehaviour && !k.znicene) { Posli(k, sprava, arg); } }
			}
		}

		static string Text(object v) {
			if (v is float) { return Vector3.Cislo((float)v); }
			if (v is Object) { return ((Object)v) ? ((Object)v).name : "null"; }
			if (v is Array) { return string.Join(";", ((Array)v).Cast<object>().Select(Text)); }
			return v == null ? "null" : v.ToString();
		}
		static void Ukaz(GameObject g, IEnumerable<string> clenovia) {
			if (!clenovia.Any()) {
				Vypis(g.name + " active=" + g.activeInHierarchy + " position=" + g.transform.position + " rotation=" + Vector3.Cislo(g.transform.eulerAngles.z));
				foreach (Component k in g.komponenty) {
					if (k is TMPro.TMP_Text) { Vypis("  " + k.GetType().Name + ": " + ((TMPro.TMP_Text)k).text); }
					if (k is UI.Text) { Vypis("  Text: " + ((UI.Text)k).text); }
				}
				return;
			}
			foreach (string clen in clenovia) {
				string[] tm = clen.Split('.');
				Type t = Typ(tm[0]);
				Component k = g.GetComponent(t);
				MemberInfo m = Clen(k == null ? t : k.GetType(), tm[1]);
				bool staticky = m is FieldInfo ? ((FieldInfo)m).IsStatic : ((PropertyInfo)m).GetMethod.IsStatic;
				if (k == null && !staticky) { throw new Exception(g.name + " has no " + tm[0]); }
				Vypis(g.name + " " + clen + " = " + Text(Hodnota(m, k)));
			}
		}
	}
}
