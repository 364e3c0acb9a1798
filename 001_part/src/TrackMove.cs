using UnityEngine;

/// <summary>
/// The road. consTrackSpeed is the speed a level starts at; gameController raises TrackSpeed with
/// distance.
/// </summary>
public class TrackMove : MonoBehaviour {

	public static float TrackSpeed;
	public static float Speed;
	public static float consTrackSpeed = 5f;
}
