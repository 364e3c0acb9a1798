/*
 * Moves a drone toward the car found through its parent's Rigidbody2D, then keeps it 1.2 units
 * behind that car at the car's height, while a coroutine fires bolts in bursts of three for as
 * long as the drone exists.
 */
using UnityEngine;
using System.Collections;

public class DroneController : MonoBehaviour {

    public GameObject droneBolt;
    public Transform shotSpawn;
    public float shotDelay;

    // Use this for initialization
    void Start () {
        StartCoroutine("droneShots");
	}
	
	// Update is called once per frame
	void Update () {
        //move towards players car
        if (transform.position.x < -2)
        {
            // Easing by Time.deltaTime * 4 covers about 7% of the gap per frame at 60 fps; between
            // x -2 and -1.8 neither branch runs, so the drone holds still.
            transform.position = Vector2.Lerp(transform.position, GetComponentInParent<Rigidbody2D>().transform.position, Time.deltaTime * 4.0f);
        }
        //changed pos
        else if (transform.position.x > -1.8f)
        {
            //fixing x, changing y to players car y
            Vector2 newPos = new Vector2(GetComponentInParent<Rigidbody2D>().transform.position.x - 1.2f, GetComponentInParent<Rigidbody2D>().transform.position.y);
            transform.position = Vector2.Lerp(transform.position, newPos, 0.05f);
        }
    }

    IEnumerator droneShots()
    {
        while (true)
        {
            Instantiate(droneBolt, shotSpawn.transform.position, shotSpawn.transform.rotation);
            // Bolts 0.1 s apart, so with shotDelay 1 each burst cycle lasts 1.2 s.
            yield return new WaitForSeconds(0.1f);

            Instantiate(droneBolt, shotSpawn.transform.position, shotSpawn.transform.rotation);
            yield return new WaitForSeconds(0.1f);

            Instantiate(droneBolt, shotSpawn.transform.position, shotSpawn.transform.rotation);
            yield return new WaitForSeconds(shotDelay);
        }
    }
}
