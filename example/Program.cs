// The host's part: loads the first scene, then runs the commands of the files named as arguments,
// or of standard input (the README lists them). Saved progress goes to GAME_PREFS, or
// example-prefs.txt in the current folder.
using System;
using System.IO;
using UnityEngine;

public static class Program {
	public static void Main(string[] args) {
		PlayerPrefs.subor = Environment.GetEnvironmentVariable("GAME_PREFS") ?? "example-prefs.txt";
		Player.Reset();
		Player.Prikaz("load _scene_medzi");
		if (args.Length == 0) {
			Player.Spusti(Console.In);
		}
		foreach (string subor in args) {
			using (var r = new StreamReader(subor)) { Player.Spusti(r); }
		}
	}
}
