// Stand-in for the app store's billing service (not rebuilt): every purchase answers unpaid. Only a
// test's own call to nastav_zaplatene can make it pay; no start, setting or command reaches it.
namespace sluzby {

	public static class Obchod {
		static bool zaplatene;

		/// <summary>For tests only.</summary>
		public static void nastav_zaplatene(bool hodnota) { zaplatene = hodnota; }

		/// <summary>Asks the store to sell the product; true when it was paid.</summary>
		public static bool kup(string id) {
			UnityEngine.Debug.Log("billing: " + id + (zaplatene ? " paid" : " not paid"));
			return zaplatene;
		}
	}
}
