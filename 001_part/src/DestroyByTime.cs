using UnityEngine;

/// <summary>
/// Removes its GameObject lifeTime seconds after Start.
/// </summary>
public class DestroyByTime : MonoBehaviour {

    public float lifeTime;

	// Use this for initialization
	void Start () {
        // passed along float timer, spawned object will self-destruct
        Destroy(gameObject, lifeTime);
        }
	
	// Update is called once per frame
	void Update () {
	
	}
}
