/*
 * Holds one static boolean flag that starts out false.
 */
using UnityEngine;

public class WebTextFileChecker : MonoBehaviour {
	public static bool WebTextFileChecker_initialised = false; 
}
