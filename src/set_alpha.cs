using UnityEngine;

/// <summary>Makes the object's sprites fully opaque at start.</summary>
public class set_alpha : MonoBehaviour {

	void Start () {
		foreach (SpriteRenderer s in GetComponentsInChildren<SpriteRenderer>(true)) {
			Color c = s.color;
			c.a = 1;
			s.color = c;
		}
	}
}
