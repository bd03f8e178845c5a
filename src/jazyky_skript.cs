using System.Collections.Generic;
using UnityEngine;
using TMPro;

/// <summary>
/// Translates the text of the TextMeshProUGUI on its object through the table shipped as the
/// resource "jazyky": one row per English text, one column per language.
/// </summary>
public class jazyky_skript : MonoBehaviour {

	public static jazyky jazyk = jazyky.english;
	static Dictionary<string, string[]> tabulka;

	static Dictionary<string, string[]> nacitaj_tabulku() {
		if (tabulka == null) {
			tabulka = new Dictionary<string, string[]>();
			TextAsset t = Resources.Load<TextAsset>("jazyky");
			foreach (string riadok in t.text.Split('\n')) {
				string[] stlpce = riadok.TrimEnd('\r').Replace("\\n", "\n").Split('\t');
				tabulka[stlpce[0]] = stlpce;
			}
		}
		return tabulka;
	}

	/// <summary>English, or a text with no row, stays as it is.</summary>
	public void preloz2() {
		if (jazyk == jazyky.english) { return; }
		TextMeshProUGUI txt = GetComponent<TextMeshProUGUI>();
		string[] riadok;
		if (nacitaj_tabulku().TryGetValue(txt.text, out riadok) && riadok.Length > (int)jazyk && riadok[(int)jazyk] != "") {
			txt.text = riadok[(int)jazyk];
		}
	}
}
