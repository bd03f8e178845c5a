// Stand-in for Unity (UnityEngine, .UI, .Audio, .Rendering) and TextMeshPro: renderers, UI, sound
// and particles that hold their values. Nothing is drawn or heard. Not Unity; only what src/ calls.
using System.Collections.Generic;

namespace UnityEngine {

	public class Sprite : Object { }

	public class Renderer : Component {
		public bool enabled = true;
	}
	public class SpriteRenderer : Renderer {
		public Sprite sprite;
		public Color color = Color.white;
		public Vector2 size = new Vector2(1, 1);
	}
	public class MeshRenderer : Renderer { }
	public class LineRenderer : Renderer {
		public Vector3[] pozicie = new Vector3[0];
		public void SetPositions(Vector3[] p) { pozicie = p; }
	}

	public class ParticleSystem : Component {
		public bool isPlaying { get; private set; }
		/// <summary>
		/// Play and Stop only set the flag; in Unity isPlaying also turns false once a non-looping
		/// system finishes on its own.
		/// </summary>
		public void Play() { isPlaying = true; }
		public void Stop() { isPlaying = false; }
	}

	public class Animator : Behaviour {
		public string posledny_spustac;
		/// <summary>
		/// Only the last trigger name is kept; Unity's Animator sets the trigger parameter and
		/// moves its state machine.
		/// </summary>
		public void SetTrigger(string meno) { posledny_spustac = meno; }
	}

	public class Animation : Behaviour {
		public int prehrane;
		/// <summary>
		/// Play only counts calls and returns nothing, where Unity's Play starts the default clip
		/// and returns a bool.
		/// </summary>
		public void Play() { prehrane++; }
	}

	public class AudioClip : Object {
		public float length = 1;
	}

	/// <summary>A placeholder clip plays for its length of real time, a looping one until stopped.</summary>
	public class AudioSource : Behaviour {
		public AudioClip clip;
		public bool loop;
		public float volume = 1, pitch = 1;
		float koniec = -1;
		public bool isPlaying { get { return koniec < 0 ? false : (loop && koniec == float.MaxValue) || Player.realny_cas < koniec; } }
		public void Play() { koniec = loop ? float.MaxValue : Player.realny_cas + (clip == null ? 0 : clip.length); }
		public void PlayOneShot(AudioClip c) { koniec = System.Math.Max(koniec, Player.realny_cas + (c == null ? 0 : c.length)); }
		public void Stop() { koniec = -1; }
	}

	public class TextAsset : Object {
		public string text;
	}

	public static class Resources {
		static Dictionary<string, GameObject> nacitane = new Dictionary<string, GameObject>();
		/// <summary>Builds example/resources/NAME.txt once, outside the scene; a text asset comes from the game's own resources.</summary>
		public static Object Load(string meno, System.Type typ) {
			if (typ == typeof(TextAsset)) {
				using (var s = typeof(Player).Assembly.GetManifestResourceStream(meno)) {
					return s == null ? null : new TextAsset { name = meno, text = new System.IO.StreamReader(s).ReadToEnd() };
				}
			}
			if (!nacitane.ContainsKey(meno) || nacitane[meno] == null) { nacitane[meno] = Player.NacitajPrefab(meno); }
			return nacitane[meno];
		}
		public static T Load<T>(string meno) where T : Object { return (T)Load(meno, typeof(T)); }
	}

	public static class PlayerPrefs {
		internal static SortedDictionary<string, object> hodnoty = new SortedDictionary<string, object>();
		/// <summary>Where Save writes and the start reads; none, nothing is written.</summary>
		public static string subor;
		public static bool HasKey(string k) { return hodnoty.ContainsKey(k); }
		public static void SetInt(string k, int v) { hodnoty[k] = v; }
		public static void SetString(string k, string v) { hodnoty[k] = v; }
		public static int GetInt(string k, int d = 0) { return hodnoty.TryGetValue(k, out object v) && v is int ? (int)v : d; }
		public static string GetString(string k, string d = "") { return hodnoty.TryGetValue(k, out object v) && v is string ? (string)v : d; }
		public static void Save() {
			if (subor == null) { return; }
			var riadky = new List<string>();
			foreach (var p in hodnoty) {
				riadky.Add(p.Key + "\t" + (p.Value is int ? "int" : "string") + "\t" + p.Value.ToString().Replace("\n", "\\n"));
			}
			System.IO.File.WriteAllLines(subor, riadky);
		}
		internal static void Nacitaj() {
			hodnoty.Clear();
			if (subor == null || !System.IO.File.Exists(subor)) { return; }
			foreach (string r in System.IO.File.ReadAllLines(subor)) {
				string[] c = r.Split('\t');
				if (c.Length < 3) { continue; }
				if (c[1] == "int") { hodnoty[c[0]] = int.Parse(c[2]); } else { hodnoty[c[0]] = c[2].Replace("\\n", "\n"); }
			}
		}
	}

	/// <summary>A real HTTP GET on its own task; the host it asks is Player.www_host, this machine unless set.</summary>
	public class WWW {
		System.Threading.Tasks.Task uloha;
		public string error { get; private set; }
		public string text { get; private set; }
		public WWW(string url) {
			string[] h = Player.www_host.Split(':');
			var b = new System.UriBuilder(url) { Host = h[0] };
			if (h.Length > 1) { b.Port = int.Parse(h[1]); }
			uloha = System.Threading.Tasks.Task.Run(async () => {
				try {
					using (var klient = new System.Net.Http.HttpClient { Timeout = System.TimeSpan.FromSeconds(5) }) {
						var odpoved = await klient.GetAsync(b.Uri);
						text = await odpoved.Content.ReadAsStringAsync();
						if (!odpoved.IsSuccessStatusCode) { error = ((int)odpoved.StatusCode).ToString(); }
					}
				} catch (System.Exception e) { error = e.Message; }
			});
		}
		/// <summary>The host waits for the answer, so frames never outrun it.</summary>
		public bool isDone { get { uloha.Wait(); return true; } }
	}

	/// <summary>The Android device: answers the package-list calls from Player.android_balicky.</summary>
	public class AndroidJavaObject : System.IDisposable {
		internal object hodnota;
		internal AndroidJavaObject(object h) { hodnota = h; }
		/// <summary>
		/// Only getPackageManager, getInstalledPackages, size and get are answered, from
		/// Player.android_balicky with no device call; any other name gives null, which throws for
		/// a value-type T, whereas Unity calls the Java method.
		/// </summary>
		public T Call<T>(string metoda, params object[] args) {
			object v = null;
			switch (metoda) {
				case "getPackageManager": v = new AndroidJavaObject("PackageManager"); break;
				case "getInstalledPackages": v = new AndroidJavaObject(new List<string>(Player.android_balicky)); break;
				case "size": v = ((List<string>)hodnota).Count; break;
				case "get": v = new AndroidJavaObject(((List<string>)hodnota)[(int)args[0]]); break;
			}
			return (T)v;
		}
		/// <summary>
		/// Only packageName gives a value; Unity reads any Java field.
		/// </summary>
		public T Get<T>(string pole) { return (T)(object)(pole == "packageName" ? hodnota as string : null); }
		/// <summary>Nothing is held on the Java side here.</summary>
		public void Dispose() { }
	}
	public class AndroidJavaClass : AndroidJavaObject {
		public AndroidJavaClass(string meno) : base(meno) { }
		public T GetStatic<T>(string pole) { return (T)(object)new AndroidJavaObject(pole); }
	}
}

namespace UnityEngine.Audio {
	public class AudioMixer : Object {
		internal Dictionary<string, float> hodnoty = new Dictionary<string, float>();
		public bool SetFloat(string meno, float v) { hodnoty[meno] = v; return true; }
		public bool GetFloat(string meno, out float v) { return hodnoty.TryGetValue(meno, out v); }
	}
}

namespace UnityEngine.Rendering {
	public class SortingGroup : Behaviour {
		public int sortingOrder;
	}
}

namespace UnityEngine.UI {
	public class Image : Behaviour {
		public Sprite sprite;
		public Color color = Color.white;
		public float fillAmount = 1;
	}
	public class Text : Behaviour {
		public string text = "";
	}
}

namespace UnityEngine.SceneManagement {
	public struct Scene {
		public string name { get; internal set; }
	}
	public static class SceneManager {
		public static Scene GetActiveScene() { return new Scene { name = Player.scena }; }
		/// <summary>Takes effect at the end of the frame (at once outside a frame).</summary>
		public static void LoadScene(string meno) { Player.NacitajScenu(meno); }
		public static AsyncOperation LoadSceneAsync(string meno) {
			var ao = new AsyncOperation { scena = meno, snimka = Player.snimka };
			Player.nacitavania.Add(ao);
			return ao;
		}
	}
}

namespace TMPro {
	using UnityEngine;
	public class TMP_Text : Behaviour {
		public string text = "";
		public Color color = Color.white;
		public bool isRightToLeftText;
		public float alpha { get { return color.a; } set { color.a = value; } }
	}
	public class TextMeshProUGUI : TMP_Text { }
	public class TextMeshPro : TMP_Text { }
}
