using UnityEngine;

/// <summary>
/// Every delayTimer seconds picks one random prefab and rolls its tag's chance; a failed roll or
/// unknown tag spawns nothing that tick.
/// </summary>
public class CarSpawner : MonoBehaviour {

    public GameObject[] cars;
    int carIndex;
    public float maxPos;
    public float delayTimer;
    float timer;
    public CarController distance;
    public GameObject indicationSign;

    // Use this for initialization
    void Start () {
        // Starting at delayTimer delays the first spawn by one full interval.
        timer = delayTimer;
    }
	
	// Update is called once per frame
	void Update () {
        //update timer
        timer -= Time.deltaTime;
        //if timer will go <= 0, create random pos and spawn car
        if (timer <= 0)
        {
            Vector3 rndPos = new Vector3(Random.Range(-maxPos, maxPos), transform.position.y, transform.position.z);
            // Used only for redBird: 4.7 to the right of the spawner, at a height between 0 and
            // 2.5.
            Vector2 rndPos2 = new Vector2(transform.position.x + 4.7f, Random.Range(0f, 2.5f));
            // Throws if cars is empty, since Range(0, 0) returns 0.
            carIndex = Random.Range(0, cars.Length);
            //Enemy Car random chance to spawn, cant be < 0.1f
            if (cars[carIndex].tag == "Enemy Car")
            {
                // Passes about 90% of rolls.
                if (Random.value > 0.1)
                {
                    Instantiate(cars[carIndex], rndPos, transform.rotation);
                }
            }
            //Enemy Truck random chance to spawn, cant be < 0.5f
            else if (cars[carIndex].tag == "Enemy Truck")
            {
                // Reads the static CarController.distance, not the distance field.
                if (Random.value > 0.5 && CarController.distance >= 30f)
                {
                    Instantiate(cars[carIndex], rndPos, transform.rotation);
                }
            }
            //dollarCar random chance to spawn, cant be < 0.5f
            else if (cars[carIndex].tag == "dollarCar")
            {
                if (Random.value > 0.5 && CarController.distance >= 120f)
                {
                    Instantiate(cars[carIndex], rndPos, transform.rotation);
                }
            }
            //bigBus random chance to spawn, cant be < 0.7f
            else if (cars[carIndex].tag == "bigBus")
            {
                if (Random.value > 0.7 && CarController.distance >= 100f)
                {
                    Instantiate(cars[carIndex], rndPos, transform.rotation);
                }
            }
            //redBird random chance to spawn, cant be < 0.8f
            else if (cars[carIndex].tag == "redBird")
            {
                if (Random.value > 0.8 && CarController.distance >= 150f)
                {
                    Instantiate(cars[carIndex], rndPos2, transform.rotation);
                }
            }
            //Missile random chance to spawn, cant be < 0.5f
            else if (cars[carIndex].tag == "Missile")
            {
                if (Random.value > 0.5 && CarController.distance >= 90f)
                {
                    
                    // Missile starts 30 above the road; its sign lands 34 below that, so 4 below
                    // the spawner's y.
                    Vector3 missilePos = new Vector3(rndPos.x, rndPos.y + 30, rndPos.z);
                    Vector3 indicationPos = new Vector3(missilePos.x, missilePos.y - 34, missilePos.z);
                    Instantiate(cars[carIndex], missilePos, transform.rotation);
                    Instantiate(indicationSign, indicationPos, transform.rotation);
                }
            }
            //Stone random chance to spawn, cant be < 0.75f
            else if (cars[carIndex].tag == "Stone")
            {
                // Passes about 25% of rolls, and only from distance 150.
                if (Random.value > 0.75 && CarController.distance >= 150f)
                {
                    //spawned stone above road, instantiate it there
                    Vector3 rndPos3 = new Vector3(rndPos.x, transform.position.y + 40, transform.position.z);
                    Instantiate(cars[carIndex], rndPos3, transform.rotation);
                }
            }
            //reset timer
            timer = delayTimer;
        }
    }
}
