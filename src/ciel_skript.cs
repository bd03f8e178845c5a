using UnityEngine;

/// <summary>Marks a goal that predmet_dotknuty_skript counts items entering.</summary>
public class ciel_skript : MonoBehaviour {
}
