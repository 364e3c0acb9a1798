using UnityEngine;

/// <summary>
/// The player's car. distance is how far it has driven in this level; isDead stops the enemy
/// cars' fire.
/// </summary>
public class CarController : MonoBehaviour {

	public static float distance;
	public static bool isDead;

	// Update is called once per frame
	void Update () {
		// The car drives at the track's speed, which gameController sets and raises.
		distance += TrackMove.TrackSpeed * Time.deltaTime;
	}
}
