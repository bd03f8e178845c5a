/*
 * Sets up a level on Awake. It picks a sublevel number, spawns the panko prefab at the matching
 * outline's position and points the camera at its head. It then keeps only the nearest
 * borderciatko on each side of that outline and the vlajka whose text matches the sublevel, and
 * passes the two border X positions to the camera as limits. Finally, it hides every outline. The
 * public statics podlevelka and smer_dolava expose the chosen sublevel and facing.
 */
using UnityEngine;
using System.Collections.Generic;
using TMPro;

public class vytvor_panka_skript : MonoBehaviour {
	public static int podlevelka;
	public static bool smer_dolava = true;
	Transform obrys_panka;
	Transform prvky;
	Transform nearest_left_border;
	Transform nearest_right_border;
	Transform nearest_right_vlajka;
    [Tooltip("ak 0 tak sa ignoruje")]
    public int nutena_podlevelka;

	/// <summary>
	/// Order matters: vytvor sets obrys_panka and podlevelka, which zisti_borderciatka reads.
	/// </summary>
	void Awake(){
		prvky = GameObject.Find ("prvky").transform;
		vytvor ();
		zisti_borderciatka ();
		zneviditelni_obrysy_pankov ();
	}

	public void vytvor(){
		int p = _menu.podlevelka (_menu.hrana_levelka);
        if (nutena_podlevelka != 0)
        {
            print("<color=green>NUTENA PODLEVELKA!!!  " + nutena_podlevelka + "</color>");
            p = nutena_podlevelka;
        }
		// Both 0 and 7 fall back to sublevel 1, so a forced or menu value of 7 still loads outline
		// panko_obrys01.
		if (p == 0|| p == 7) {
			p = 1;
		}
		podlevelka = p;
		obrys_panka = GameObject.Find ("panko_obrys0" + p.ToString()).transform;
		//preniesie odrazac z entenyho panka
		Transform odrazko = obrys_panka.Find ("odrazko");
		odrazko.gameObject.AddComponent<set_alpha> ();
		// A negative world X scale marks a right-facing outline: the outline is shifted 0.5 right
		// while its reflection child is shifted back, so the child stays in place before it is
		// detached.
		if (obrys_panka.lossyScale.x < 0) { //obrateny kukaci doprava (podla obrysu)
			smer_dolava = false;
			obrys_panka.position += Vector3.right * 0.5f;
			odrazko.position -= Vector3.right * 0.5f;
		} else {
			smer_dolava = true;
		}
		odrazko.parent = null;

		//vytvor panko
		Vector3 pos = new Vector3 (obrys_panka.position.x, obrys_panka.position.y, 0);
		GameObject p_instance = Instantiate (Resources.Load ("panko", typeof(GameObject)), pos, Quaternion.Euler (Vector3.zero)) as GameObject;
		p_instance.name = "panko";
		p_instance.AddComponent<vlastnosti_obj> ();
		//zaostrikusi
		Camera.main.GetComponent<Awesome2DCamera> ().target = p_instance.transform.Find ("ragdoll_panko/head").gameObject;
		Camera.main.GetComponent<Awesome2DCamera> ().Start2 ();
		//smazni obrys
		obrys_panka.gameObject.SetActive (false);
	}

	private void zisti_borderciatka(){		
		List<Transform> zoznam_border_a_vlajok = new List<Transform> ();
		foreach (Transform o in prvky) {
			if (o.name.IndexOf ("borderciatko") > -1) {
				zoznam_border_a_vlajok.Add (o);
				// A border exactly at the outline's X counts as neither left nor right; for an
				// outline at x 10 with borders at 4, 8 and 15, left becomes 8 and right becomes
				// 15.
				if (obrys_panka.position.x > o.position.x) {
					if (nearest_left_border == null || (obrys_panka.position.x - o.position.x) < (obrys_panka.position.x - nearest_left_border.position.x)) {
						nearest_left_border = o;
					}
				}
				if (obrys_panka.position.x < o.position.x) {
					if (nearest_right_border == null || (o.position.x - obrys_panka.position.x) < (nearest_right_border.position.x - obrys_panka.position.x)) {
						nearest_right_border = o;
					}
				}
			}
			if (o.name.IndexOf ("vlajka") > -1) {
				zoznam_border_a_vlajok.Add (o);
				//ak je vlajka pre levelku
				if (o.Find ("text").GetComponent<TextMeshPro> ().text == podlevelka.ToString ()) {
					nearest_right_vlajka = o;
				}
				o.Find ("text").gameObject.SetActive (false);
			}
		}
		//vypni vsetky okrem najblizsich
		foreach (Transform y in zoznam_border_a_vlajok) {
			// Every border and flag other than the chosen three is deactivated.
			if (y != nearest_left_border && y != nearest_right_border && y != nearest_right_vlajka) {
				y.gameObject.SetActive (false);
			}
		}
		//zadaj najblizsi border pre kameru		
		Camera.main.GetComponent<Awesome2DCamera> ().border_left = nearest_left_border.position.x;
		Camera.main.GetComponent<Awesome2DCamera> ().border_right = nearest_right_border.position.x;
	}

	private void zneviditelni_obrysy_pankov(){
		foreach (Transform o in prvky) {
			if (o.name.IndexOf("panko_obrys0") >-1) {
				o.gameObject.SetActive (false);
			}
		}
	}
}
