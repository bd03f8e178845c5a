using System.Globalization;
using UnityEngine;
using UnityEngine.SceneManagement;

/// <summary>Small helpers the scripts share.</summary>
public static class _moje {

	/// <summary>"RRGGBBAA" to a colour.</summary>
	public static Color hex_color(string hex) {
		float[] c = new float[4];
		for (int i = 0; i < 4; i++) {
			c[i] = int.Parse(hex.Substring(i * 2, 2), NumberStyles.HexNumber) / 255f;
		}
		return new Color(c[0], c[1], c[2], c[3]);
	}

	/// <summary>The number of the active level scene ("level3" gives 3); 0 on other scenes.</summary>
	public static int levelka_podla_sceny() {
		string meno = SceneManager.GetActiveScene().name;
		int cislo;
		if (meno.StartsWith("level") && int.TryParse(meno.Substring(5), out cislo)) {
			return cislo;
		}
		return 0;
	}

	public static void log(string s) {
		Debug.Log(s);
	}

	/// <summary>A whole number a &lt;= n &lt; b.</summary>
	public static int random_range(int a, int b) {
		return Random.Range(a, b);
	}
}
