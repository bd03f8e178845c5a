using UnityEngine;

/// <summary>On a segway: a bike whose wheel can tear off.</summary>
public class segway_skript : bike_skript {

	public bool bike_rozbity;
}
