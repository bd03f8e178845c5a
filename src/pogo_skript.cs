using UnityEngine;

/// <summary>On a pogo: a bike whose wheel can tear off.</summary>
public class pogo_skript : bike_skript {

	public bool bike_rozbity;
}
