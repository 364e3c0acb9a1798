using UnityEngine;

/// <summary>
/// Enemy traffic. consEnemySpeed is the speed a level starts at; gameController raises enemySpeed
/// with distance.
/// </summary>
public class EnemyCarMove : MonoBehaviour {

	public static float enemySpeed;
	public static float speed;
	public static float consEnemySpeed = 4f;
}
