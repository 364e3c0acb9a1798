using UnityEngine;

/// <summary>
/// The level's screens. showEnd is set once the boss is dead.
/// </summary>
public class UIManager : MonoBehaviour {

	public static bool showEnd;
}
