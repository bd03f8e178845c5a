using UnityEngine;

/// <summary>On a cart: a bike whose wheel can tear off.</summary>
public class cart_skript : bike_skript {

	public bool bike_rozbity;
}
