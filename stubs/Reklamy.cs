// Stand-in for the ad service (not rebuilt): prints the ad it would show and reports every
// rewarded ad as watched.
namespace sluzby {

	public static class Reklamy {

		public static void ukaz(string druh) { UnityEngine.Debug.Log("ad: " + druh); }

		/// <summary>Shows a rewarded ad; true when it was watched to the end.</summary>
		public static bool ukaz_rewarded(string meno) {
			ukaz("rewarded " + meno);
			return true;
		}
	}
}
