using UnityEngine;

/// <summary>On each "gramec" object: every sound is a child named after it with an AudioSource.</summary>
public class PlaySound : MonoBehaviour {

	AudioSource zvuk(string meno) {
		Transform t = transform.Find(meno);
		if (t == null) {
			Debug.LogWarning("no sound " + meno);
			return null;
		}
		return t.GetComponent<AudioSource>();
	}

	/// <summary>Plays the sound; a looping one that plays already keeps on.</summary>
	public void zahraj(string meno) {
		AudioSource a = zvuk(meno);
		if (a == null || (a.loop && a.isPlaying)) { return; }
		a.Play();
	}

	public void zahraj_shot(string meno) {
		AudioSource a = zvuk(meno);
		if (a != null) { a.PlayOneShot(a.clip); }
	}

	public void zastav(string meno) {
		AudioSource a = zvuk(meno);
		if (a != null) { a.Stop(); }
	}

	public bool is_playing(string meno) {
		AudioSource a = zvuk(meno);
		return a != null && a.isPlaying;
	}

	public void hlasitost(string meno, float v) {
		AudioSource a = zvuk(meno);
		if (a != null) { a.volume = v; }
	}
}
