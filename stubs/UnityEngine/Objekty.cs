// Stand-in for Unity (UnityEngine): objects, components, transforms and scripts, with plain
// behaviour. Not Unity; only the members that src/ calls.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine {

	public class Object {
		internal bool znicene;
		string meno;
		public virtual string name { get { return meno; } set { meno = value; } }

		static bool Prazdny(Object o) { return ReferenceEquals(o, null) || o.znicene; }
		public static bool operator ==(Object a, Object b) { return Prazdny(a) || Prazdny(b) ? Prazdny(a) && Prazdny(b) : ReferenceEquals(a, b); }
		public static bool operator !=(Object a, Object b) { return !(a == b); }
		public static implicit operator bool(Object o) { return !Prazdny(o); }
		public override bool Equals(object o) { return o is Object && this == (Object)o; }
		public override int GetHashCode() { return base.GetHashCode(); }
		public override string ToString() { return name + " (" + GetType().Name + ")"; }

		/// <summary>Takes effect at the end of the frame.</summary>
		public static void Destroy(Object o) { if (o) { Player.na_znicenie.Add(o); } }

		public static Object Instantiate(Object original) { return Player.Kopiruj(original, null, false); }
		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation) {
			GameObject g = Player.Kopiruj(original, null, false);
			g.transform.position = position;
			g.transform.rotation = rotation;
			return g;
		}
		public static Object Instantiate(Object original, Transform parent, bool worldPositionStays) { return Player.Kopiruj(original, parent, worldPositionStays); }

		public static Object[] FindObjectsOfType(Type t) {
			List<Component> l = Player.Komponenty(false).Where(k => t.IsInstanceOfType(k)).ToList();
			Object[] pole = (Object[])Array.CreateInstance(t, l.Count);
			for (int i = 0; i < l.Count; i++) { pole[i] = l[i]; }
			return pole;
		}
	}

	public class GameObject : Object {
		internal List<Component> komponenty = new List<Component>();
		internal bool aktivny = true;
		internal bool zobudeny;
		internal List<GameObject> zoznam;
		public string tag = "Untagged";
		public Transform transform { get; private set; }

		public GameObject(string name) : this(name, false) { }
		internal GameObject(string name, bool ui) {
			this.name = name;
			transform = ui ? new RectTransform() : new Transform();
			transform.gameObject = this;
			komponenty.Add(transform);
			Player.ZoznamPridaj(this);
		}
		public GameObject gameObject { get { return this; } }
		public bool activeSelf { get { return aktivny; } }
		public bool activeInHierarchy { get { return aktivny && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); } }

		/// <summary>
		/// Deactivating sends no OnDisable here, unlike Unity, which calls OnDisable on the enabled
		/// scripts of each object that becomes inactive.
		/// </summary>
		public void SetActive(bool hodnota) {
			if (aktivny == hodnota) { return; }
			aktivny = hodnota;
			if (hodnota && activeInHierarchy && zobudeny) {
				foreach (Component k in transform.VsetkyKomponenty()) { Player.Zobud(k); }
			}
		}

		public T AddComponent<T>() where T : Component { return (T)AddComponent(typeof(T)); }
		public Component AddComponent(Type t) {
			Component k = Player.Novy(t);
			k.gameObject = this;
			komponenty.Add(k);
			if (zobudeny) {
				Player.Posli(k, "OnValidate");
				if (activeInHierarchy) { Player.Zobud(k); }
			}
			return k;
		}
		public T GetComponent<T>() { return (T)(object)GetComponent(typeof(T)); }
		public Component GetComponent(Type t) { return komponenty.FirstOrDefault(k => !k.znicene && t.IsInstanceOfType(k)); }
		public T[] GetComponentsInChildren<T>(bool includeInactive) { return transform.GetComponentsInChildren<T>(includeInactive); }
		/// <summary>
		/// A message that no component has a method for is dropped silently here, unlike Unity,
		/// whose default RequireReceiver option logs an error.
		/// </summary>
		public void SendMessage(string method, object arg = null) {
			foreach (Component k in komponenty.ToList()) { Player.Posli(k, method, arg); }
		}

		/// <summary>Active objects only; "a/b/c" matches that chain at any depth.</summary>
		public static GameObject Find(string cesta) { return Player.Najdi(cesta, false); }
		/// <summary>
		/// A tag that is not defined gives an empty array in this stub, unlike Unity, which throws.
		/// </summary>
		public static GameObject[] FindGameObjectsWithTag(string tag) {
			return Player.Objekty(false).Where(g => g.tag == tag).ToArray();
		}
	}

	public class Component : Object {
		public GameObject gameObject { get; internal set; }
		public Transform transform { get { return gameObject.transform; } }
		public override string name { get { return gameObject.name; } set { gameObject.name = value; } }
		public string tag { get { return gameObject.tag; } set { gameObject.tag = value; } }
		public T GetComponent<T>() { return gameObject.GetComponent<T>(); }
		public T[] GetComponentsInChildren<T>(bool includeInactive) { return transform.GetComponentsInChildren<T>(includeInactive); }
		internal virtual bool Zapnuty { get { return true; } }
	}

	public class Behaviour : Component {
		internal bool zapnuty = true;
		/// <summary>
		/// Turning a script off sends it no OnDisable here, unlike Unity, which sends one when the
		/// script's object is active.
		/// </summary>
		public bool enabled {
			get { return zapnuty; }
			set {
				if (zapnuty == value) { return; }
				zapnuty = value;
				if (value && gameObject.zobudeny && gameObject.activeInHierarchy) { Player.Zobud(this); }
			}
		}
		internal override bool Zapnuty { get { return zapnuty; } }
	}

	public class MonoBehaviour : Behaviour {
		internal bool zobudeny, spusteny;
		public static void print(object o) { Debug.Log(o); }
		public Coroutine StartCoroutine(IEnumerator e) { return Player.Korutina(this, e); }
		public Coroutine StartCoroutine(string metoda) {
			MethodInfo m = GetType().GetMethod(metoda, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			return StartCoroutine((IEnumerator)m.Invoke(this, null));
		}
	}

	public class Coroutine {
		internal MonoBehaviour vlastnik;
		internal Stack<IEnumerator> zasobnik = new Stack<IEnumerator>();
		internal object caka;
	}

	public class AsyncOperation {
		internal string scena;
		internal int snimka;
		internal bool hotove;
		public bool allowSceneActivation = true;
		public float progress { get; internal set; }
		public bool isDone { get { return hotove; } }
	}

	public class Transform : Component, IEnumerable {
		Transform rodic;
		internal List<Transform> deti = new List<Transform>();
		public Vector3 localPosition;
		internal Vector3 lokalne_uhly;
		public Vector3 localScale = Vector3.one;

		public Transform parent {
			get { return rodic; }
			set {
				Vector3 p = position, u = eulerAngles;
				if (rodic != null) { rodic.deti.Remove(this); } else { Player.ZoznamOdober(gameObject); }
				rodic = value;
				if (rodic != null) { rodic.deti.Add(this); gameObject.zoznam = null; } else { Player.ZoznamPridaj(gameObject); }
				position = p;
				eulerAngles = u;
			}
		}
		internal void NastavRodica(Transform r) {
			if (rodic != null) { rodic.deti.Remove(this); } else { Player.ZoznamOdober(gameObject); }
			rodic = r;
			r.deti.Add(this);
		}

		public Vector3 lossyScale { get { return rodic == null ? localScale : Vector3.Scale(rodic.lossyScale, localScale); } }
		public Vector3 eulerAngles {
			// World angles are the parent's and the child's Euler angles added together. This
			// matches Unity's quaternion product only for turns about one axis, such as z alone,
			// while Unity composes the full rotations.
			get { return rodic == null ? Quaternion.Euler(lokalne_uhly).eulerAngles : Quaternion.Euler(rodic.eulerAngles + lokalne_uhly).eulerAngles; }
			set { lokalne_uhly = Quaternion.Euler(rodic == null ? value : value - rodic.eulerAngles).eulerAngles; }
		}
		public Vector3 localEulerAngles { get { return lokalne_uhly; } set { lokalne_uhly = Quaternion.Euler(value).eulerAngles; } }
		public Quaternion rotation { get { return Quaternion.Euler(eulerAngles); } set { eulerAngles = value.eulerAngles; } }
		public Vector3 position {
			get { return rodic == null ? localPosition : rodic.TransformPoint(localPosition); }
			set { localPosition = rodic == null ? value : rodic.InverseTransformPoint(value); }
		}
		internal Vector3 TransformPoint(Vector3 p) { return position + rotation.Otoc(Vector3.Scale(lossyScale, p)); }
		internal Vector3 InverseTransformPoint(Vector3 p) {
			Vector3 v = rotation.Spat(p - position), s = lossyScale;
			return new Vector3(s.x == 0 ? 0 : v.x / s.x, s.y == 0 ? 0 : v.y / s.y, s.z == 0 ? 0 : v.z / s.z);
		}

		/// <summary>A path of child names; inactive children count.</summary>
		public Transform Find(string cesta) {
			Transform t = this;
			foreach (string meno in cesta.Split('/')) {
				t = t.deti.LastOrDefault(d => !d.gameObject.znicene && d.name == meno);
				if (t == null) { return null; }
			}
			return t;
		}
		public bool IsChildOf(Transform p) {
			for (Transform t = this; t != null; t = t.parent) { if (t == p) { return true; } }
			return false;
		}
		public IEnumerator GetEnumerator() { return deti.ToList().GetEnumerator(); }

		internal IEnumerable<Transform> Strom() {
			yield return this;
			foreach (Transform d in deti.ToList()) { foreach (Transform t in d.Strom()) { yield return t; } }
		}
		internal IEnumerable<Component> VsetkyKomponenty() {
			return Strom().Where(t => t.gameObject.activeInHierarchy).SelectMany(t => t.gameObject.komponenty.ToList());
		}
		public new T[] GetComponentsInChildren<T>(bool includeInactive) {
			return Strom().Where(t => includeInactive || t.gameObject.activeInHierarchy)
				.SelectMany(t => t.gameObject.komponenty).Where(k => !k.znicene && k is T).Cast<T>().ToArray();
		}
	}

	public class RectTransform : Transform {
		public Vector2 sizeDelta = new Vector2(100, 100);
		public Vector2 anchoredPosition { get { return localPosition; } set { localPosition = new Vector3(value.x, value.y, localPosition.z); } }
	}
}
