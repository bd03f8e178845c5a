// Stand-in for Unity (UnityEngine): the plain values the scripts use - vectors, rotation, colour,
// maths, time, input, attributes, logging. Not Unity; only the members that src/ calls.
using System;

namespace UnityEngine {

	public struct Vector2 {
		public float x, y;
		public Vector2(float x, float y) { this.x = x; this.y = y; }
		public static Vector2 zero { get { return new Vector2(0, 0); } }
		public static Vector2 right { get { return new Vector2(1, 0); } }
		public float magnitude { get { return (float)Math.Sqrt(x * x + y * y); } }
		public static float Distance(Vector2 a, Vector2 b) { return (a - b).magnitude; }
		public static Vector2 operator +(Vector2 a, Vector2 b) { return new Vector2(a.x + b.x, a.y + b.y); }
		public static Vector2 operator -(Vector2 a, Vector2 b) { return new Vector2(a.x - b.x, a.y - b.y); }
		public static Vector2 operator *(Vector2 a, float d) { return new Vector2(a.x * d, a.y * d); }
		public static Vector2 operator *(float d, Vector2 a) { return a * d; }
		public static implicit operator Vector3(Vector2 v) { return new Vector3(v.x, v.y, 0); }
		public static implicit operator Vector2(Vector3 v) { return new Vector2(v.x, v.y); }
		public override string ToString() { return Vector3.Cislo(x) + "," + Vector3.Cislo(y); }
	}

	public struct Vector3 {
		public float x, y, z;
		public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
		public Vector3(float x, float y) : this(x, y, 0) { }
		public static Vector3 zero { get { return new Vector3(0, 0, 0); } }
		public static Vector3 one { get { return new Vector3(1, 1, 1); } }
		public static Vector3 up { get { return new Vector3(0, 1, 0); } }
		public static Vector3 right { get { return new Vector3(1, 0, 0); } }
		public static Vector3 forward { get { return new Vector3(0, 0, 1); } }
		public float magnitude { get { return (float)Math.Sqrt(x * x + y * y + z * z); } }
		public static float Distance(Vector3 a, Vector3 b) { return (a - b).magnitude; }
		public static Vector3 Scale(Vector3 a, Vector3 b) { return new Vector3(a.x * b.x, a.y * b.y, a.z * b.z); }
		public static Vector3 operator +(Vector3 a, Vector3 b) { return new Vector3(a.x + b.x, a.y + b.y, a.z + b.z); }
		public static Vector3 operator -(Vector3 a, Vector3 b) { return new Vector3(a.x - b.x, a.y - b.y, a.z - b.z); }
		public static Vector3 operator -(Vector3 a) { return new Vector3(-a.x, -a.y, -a.z); }
		public static Vector3 operator *(Vector3 a, float d) { return new Vector3(a.x * d, a.y * d, a.z * d); }
		public static Vector3 operator *(float d, Vector3 a) { return a * d; }
		public static Vector3 operator /(Vector3 a, float d) { return new Vector3(a.x / d, a.y / d, a.z / d); }
		public static bool operator ==(Vector3 a, Vector3 b) { return (a - b).magnitude < 1e-5f; }
		public static bool operator !=(Vector3 a, Vector3 b) { return !(a == b); }
		public override bool Equals(object o) { return o is Vector3 && this == (Vector3)o; }
		public override int GetHashCode() { return x.GetHashCode() ^ y.GetHashCode() ^ z.GetHashCode(); }
		internal static string Cislo(float f) { return f.ToString("0.###", System.Globalization.CultureInfo.InvariantCulture); }
		public override string ToString() { return Cislo(x) + "," + Cislo(y) + "," + Cislo(z); }
	}

	/// <summary>A rotation held as its Euler angles (degrees, Unity's Z, then X, then Y order).</summary>
	public struct Quaternion {
		internal Vector3 uhly;
		public static Quaternion Euler(Vector3 e) { return new Quaternion { uhly = new Vector3(Mathf.Repeat360(e.x), Mathf.Repeat360(e.y), Mathf.Repeat360(e.z)) }; }
		public static Quaternion Euler(float x, float y, float z) { return Euler(new Vector3(x, y, z)); }
		public Vector3 eulerAngles { get { return uhly; } set { this = Euler(value); } }
		internal Vector3 Otoc(Vector3 v) {
			v = Mathf.OtocOs(v, uhly.z, 0, 1);
			v = Mathf.OtocOs(v, uhly.x, 1, 2);
			return Mathf.OtocOs(v, uhly.y, 2, 0);
		}
		internal Vector3 Spat(Vector3 v) {
			v = Mathf.OtocOs(v, -uhly.y, 2, 0);
			v = Mathf.OtocOs(v, -uhly.x, 1, 2);
			return Mathf.OtocOs(v, -uhly.z, 0, 1);
		}
	}

	public struct Color {
		public float r, g, b, a;
		public Color(float r, float g, float b, float a = 1) { this.r = r; this.g = g; this.b = b; this.a = a; }
		public static Color white { get { return new Color(1, 1, 1, 1); } }
		public override string ToString() { return Vector3.Cislo(r) + "," + Vector3.Cislo(g) + "," + Vector3.Cislo(b) + "," + Vector3.Cislo(a); }
	}

	public static class Mathf {
		public const float PI = (float)Math.PI;
		public const float Rad2Deg = 180f / PI;
		public static float Abs(float f) { return Math.Abs(f); }
		public static float Sign(float f) { return f >= 0 ? 1 : -1; }
		public static float Round(float f) { return (float)Math.Round(f, MidpointRounding.ToEven); }
		public static float Sin(float f) { return (float)Math.Sin(f); }
		public static float Cos(float f) { return (float)Math.Cos(f); }
		public static float Clamp(float v, float min, float max) { return v < min ? min : (v > max ? max : v); }
		public static float Clamp01(float v) { return Clamp(v, 0, 1); }
		public static float Lerp(float a, float b, float t) { return a + (b - a) * Clamp01(t); }
		public static float InverseLerp(float a, float b, float v) { return a == b ? 0 : Clamp01((v - a) / (b - a)); }
		internal static float Repeat360(float f) { f %= 360f; if (f < 0) { f += 360f; } return f; }
		// Turns v about one axis: the two named components rotate by the angle in degrees.
		internal static Vector3 OtocOs(Vector3 v, float stupne, int i, int j) {
			if (stupne == 0) { return v; }
			float[] c = { v.x, v.y, v.z };
			double u = stupne * Math.PI / 180, s = Math.Sin(u), k = Math.Cos(u);
			float a = c[i], b = c[j];
			c[i] = (float)(a * k - b * s);
			c[j] = (float)(a * s + b * k);
			return new Vector3(c[0], c[1], c[2]);
		}
	}

	public static class Random {
		internal static System.Random zdroj = new System.Random(1);
		public static int Range(int min, int max) { return max <= min ? min : zdroj.Next(min, max); }
		/// <summary>
		/// NextDouble stays below 1, so max itself is never returned, whereas Unity's float Range
		/// can return max.
		/// </summary>
		public static float Range(float min, float max) { return min + (float)zdroj.NextDouble() * (max - min); }
	}

	public static class Time {
		public static float timeScale = 1;
		public static float fixedDeltaTime = 0.02f;
		public static float deltaTime { get; internal set; }
		public static float time { get; internal set; }
		public static float timeSinceLevelLoad { get; internal set; }
	}

	public enum KeyCode { None, Space, Escape, P, R }

	public static class Input {
		internal static bool drzane, stlacene, pustene;
		internal static KeyCode kluc = KeyCode.None;
		public static Vector3 mousePosition { get; internal set; }
		/// <summary>
		/// Only button 0 can report true in these three; Unity also reports buttons 1 and 2.
		/// </summary>
		public static bool GetMouseButtonDown(int b) { return b == 0 && stlacene; }
		public static bool GetMouseButtonUp(int b) { return b == 0 && pustene; }
		public static bool GetMouseButton(int b) { return b == 0 && drzane; }
		/// <summary>
		/// Only the one key in kluc can be down in a frame, unlike Unity, where several keys can go
		/// down together.
		/// </summary>
		public static bool GetKeyDown(KeyCode k) { return k != KeyCode.None && k == kluc; }
	}

	public static class Debug {
		/// <summary>
		/// Messages go to Player.Vypis, with a warning: or error: prefix, instead of Unity's
		/// console with its log types.
		/// </summary>
		public static void Log(object o) { Player.Vypis(o); }
		public static void LogWarning(object o) { Player.Vypis("warning: " + o); }
		public static void LogError(object o) { Player.Vypis("error: " + o); }
	}

	public static class Application {
		public static string identifier = "com.example.flip";
		public static void OpenURL(string url) { Player.Vypis("open URL " + url); }
		/// <summary>
		/// Quit only sets Player.ukoncene and prints; Unity's Quit closes the player.
		/// </summary>
		public static void Quit() { Player.ukoncene = true; Player.Vypis("quit"); }
	}

	public static class Screen {
		public static int width { get { return Player.sirka_obrazovky; } }
		public static int height { get { return Player.vyska_obrazovky; } }
	}

	public static class AudioListener {
		public static float volume = 1;
	}

	public class HideInInspector : Attribute { }
	public class RangeAttribute : Attribute { public RangeAttribute(float min, float max) { } }
	public class TooltipAttribute : Attribute { public TooltipAttribute(string s) { } }
	[AttributeUsage(AttributeTargets.All, AllowMultiple = true)]
	public class HeaderAttribute : Attribute { public HeaderAttribute(string s) { } }
}
