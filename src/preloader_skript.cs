/*
 * Starts the game and drives a loading bar from a timer that rises by 0.5 per second. Past 0.2 it
 * begins loading _menu.scena_po_medziscene in the background. The scene activates only after
 * loading reaches 0.9 and the displayed value reaches 1.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using System.Collections.Generic;

public class preloader_skript : MonoBehaviour
{
	private bool spustene;
	private Image bar;
	private float progress_fake;
	private float progress;
	private float progress_zobrazeny;
	
	private float akoze_nahrava_do=0.2f;

	// Use this for initialization
	void Start()
	{
		_game.spusti_hru();
		spustene=false;
		bar=GameObject.Find("Canvas/bar").GetComponent<Image>();
	}
	
	void Update()
	{
		if(!spustene && bar.fillAmount>akoze_nahrava_do){
				spustene=true;
			StartCoroutine(AsynchronousLoad( _menu.scena_po_medziscene ));
		}
		
		progress_fake+=Time.deltaTime*0.5f;
		
		progress_zobrazeny=progress_fake;
		
		// The bar shows the lower of the timer value and the real progress once the real progress
		// passes 0.2: with the timer at 0.6 and real progress at 0.4, it shows 0.4.
		if(progress<progress_fake && progress>akoze_nahrava_do){
			progress_zobrazeny=progress;
		}
		bar.fillAmount=progress_zobrazeny;
	}
	
	
    IEnumerator AsynchronousLoad (string scene)
    {
        yield return null;
 
        AsyncOperation ao = SceneManager.LoadSceneAsync(scene);
        // Holding activation lets the bar finish filling before the scene switches.
        ao.allowSceneActivation = false;
 
        while (!ao.isDone)
        {
            // [0, 0.9] > [0, 1]
            progress = Mathf.Clamp01(ao.progress / 0.9f);
 
            // Loading completed
            if (ao.progress == 0.9f && progress_zobrazeny>=1f)
            {
                ao.allowSceneActivation = true;
            }
 
            yield return null;
        }
    }
}
