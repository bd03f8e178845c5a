/*
 * Restores the sound settings at start: it reads the saved values, then sets each sound toggle's
 * flag and sprite, and the matching mixer level.
 */
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Reads the saved sound settings ("music_volume", "sound_fx_volume": 0 on, -80 off) and sets the
/// sound buttons and the mixer from them.
/// </summary>
public class player_prefs : MonoBehaviour {

	public int music_volume;
	public int sound_fx_volume;

	void Start () {
		nacitaj();
		nastav_tlacidla_zvuku();
	}

	public void nacitaj() {
		// A default of 0 means a setting that was never saved counts as on.
		music_volume = PlayerPrefs.GetInt("music_volume", 0);
		sound_fx_volume = PlayerPrefs.GetInt("sound_fx_volume", 0);
	}

	public void nastav_tlacidla_zvuku() {
		// Buttons are matched by name only; any prepni_button with another name is left as it is.
		foreach (prepni_button b in FindObjectsOfType(typeof(prepni_button)) as prepni_button[]) {
			if (b.name == "music_btn" || b.name == "music_toggle") {
				nastav(b, music_volume == 0, "music_volume", _menu.zmena_decibelov_music);
			}
			if (b.name == "sound_fx_btn" || b.name == "sound_fx_toggle") {
				nastav(b, sound_fx_volume == 0, "sound_fx_volume", _menu.zmena_decibelov_sound_fx);
			}
		}
	}

	static void nastav(prepni_button b, bool zapnuty, string skupina, float decibely) {
		b.zapnuty = zapnuty;
		b.GetComponent<Image>().sprite = zapnuty ? b.myFirstImage : b.mySecondImage;
		// Sets the mixer's exposed parameter of the same name as the pref key: on gives _menu's dB
		// offset, and off gives -80.
		b.masterMixer.SetFloat(skupina, zapnuty ? decibely : -80);
	}
}
