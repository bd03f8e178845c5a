/*
 * Toggles music or sound effects according to the GameObject name. It sets the mixer parameter to
 * the _menu level or to -80 dB, swaps the sprite and stores 0 or -80 in PlayerPrefs. Afterwards it
 * saves and asks player_prefs to reload and refresh the sound buttons.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Audio;

public class prepni_button : MonoBehaviour
{
	public Sprite myFirstImage;
	public Sprite mySecondImage;
	
	public AudioMixer masterMixer;
	public player_prefs pp;
	
	
	private Image image;
	
	public bool zapnuty=true;
	
	// Use this for initialization
	void Start()
	{
		// The image must be cached here before prepni runs, because prepni assigns sprites through
		// it.
		image=GetComponent<Image>();
		
	}
	
	public void prepni() 
	{
		zapnuty=!zapnuty;

		// Any other name flips zapnuty only, but the prefs are still saved and refreshed.
		if(name=="music_btn" || name=="music_toggle")
		{
			if(zapnuty)
			{
				masterMixer.SetFloat("music_volume",_menu.zmena_decibelov_music);
				image.sprite=myFirstImage;
				// The stored 0 marks the sound as on, not the mixer level just applied.
				PlayerPrefs.SetInt("music_volume",0);
			}else{
				masterMixer.SetFloat("music_volume",-80);
				image.sprite=mySecondImage;
				PlayerPrefs.SetInt("music_volume",-80);
			}
		}
		
		if(name=="sound_fx_btn" || name=="sound_fx_toggle")
		{
			if(zapnuty)
			{
				masterMixer.SetFloat("sound_fx_volume",_menu.zmena_decibelov_sound_fx);
				image.sprite=myFirstImage;
				PlayerPrefs.SetInt("sound_fx_volume",0);
			}else{
				masterMixer.SetFloat("sound_fx_volume",-80);
				image.sprite=mySecondImage;
				PlayerPrefs.SetInt("sound_fx_volume",-80);
			}
		}
		
		PlayerPrefs.Save();
		pp.nacitaj();
		pp.nastav_tlacidla_zvuku();
	}
}
