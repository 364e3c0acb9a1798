/*
 * Enemy vehicle that turns its turret toward Player-tagged objects every frame and fires
 * three-bullet bursts from a coroutine until CarController.isDead is set. Bolt-tagged triggers
 * lower its health and rescale a health bar against the starting health. A bolt that arrives once
 * health is already at or below zero spawns a random reward, a coin and an explosion, then
 * destroys the car. Hitting a Stone destroys it, and bumping an enemy truck or car pushes it away
 * for half a second.
 */
using UnityEngine;
using System.Collections;

public class shootingCar : MonoBehaviour {
    private GameObject[] targets;
    public Transform trunk;
    public float turnSpeed;
    public Transform bulletSpawnPos;
    public GameObject CarBullet;
    public float carBulletDelay;
    private Vector2 direct;

    public static int damageToPlayer = 30;
    private int maxHealth;
    public int health;
    public int takeDamage;

    public GameObject Explosion;
    public GameObject canvas;
    public GameObject healthBar;
    public GameObject[] rewards;
    private int rewardIndex;
    public GameObject rewardCoin;

	// Use this for initialization
	void Start () {
        StartCoroutine("TankShots");
        canvas.gameObject.SetActive(false);
        // The inspector health is captured before any damage, because the health bar ratio divides
        // by it.
        maxHealth = health;
	}
	
	// Update is called once per frame
	void Update () {
        targets = GameObject.FindGameObjectsWithTag("Player");
        // Each target nudges the same turret in turn, so with several players the later entries
        // pull the rotation last.
        foreach(GameObject target in targets){
            if (target){
                Vector3 dif = target.gameObject.transform.position - trunk.transform.position;
		        // Atan2 gives the angle from the +x axis: a target straight above, dif (0,1),
		        // yields 90 degrees about the z axis.
		        float deg = Mathf.Atan2 (dif.y, dif.x) * Mathf.Rad2Deg;
		        Quaternion q = Quaternion.AngleAxis (deg, Vector3.forward);
		        // The blend fraction is deltaTime times turnSpeed: at 0.02 s and turnSpeed 5 the
		        // turret covers 10% of the remaining angle per frame.
		        trunk.transform.rotation = Quaternion.Slerp (trunk.transform.rotation, q, Time.deltaTime * turnSpeed);
            }
        }
	}

    void OnTriggerEnter2D(Collider2D other)
    {
        if (other.gameObject.tag == "Bolt")
        {
            // Health is checked before subtracting, so with health 30 and takeDamage 30 the first
            // bolt brings it to 0 and only the second one destroys the car.
            if (health <= 0)
            {
                rewardIndex = Random.Range(0, rewards.Length);
                Vector2 rewardSpawn = new Vector2(gameObject.transform.position.x, gameObject.transform.position.y + 1.0f);
                GameObject rewardit = Instantiate(rewards[rewardIndex], rewardSpawn, gameObject.transform.rotation) as GameObject;
                rewardit.GetComponent<Rigidbody2D>().AddRelativeForce(Vector2.up * Time.deltaTime);

                GameObject rewardCoins = Instantiate(rewardCoin, transform.position, gameObject.transform.rotation) as GameObject;
                rewardCoins.GetComponent<Rigidbody2D>().AddRelativeForce(Vector2.up * Time.deltaTime);


                Instantiate(Explosion, gameObject.transform.position, gameObject.transform.rotation);
                Destroy(gameObject);
            }
            else
            {
                canvas.SetActive(true);
                health = health - takeDamage;
                // The ratio sets the bar's x scale: 70 of 100 health gives 0.7.
                float v = (float)health / maxHealth;
                healthBar.transform.localScale = new Vector2(v, healthBar.transform.localScale.y);
				Destroy (other.gameObject);
            }
        }
    }

    IEnumerator TankShots(){
        // isDead is only checked between bursts, so a started burst always fires all three shots.
        while (!CarController.isDead){
            Instantiate(CarBullet, bulletSpawnPos.transform.position, bulletSpawnPos.transform.rotation);
            yield return new WaitForSeconds(0.5f);
            Instantiate(CarBullet, bulletSpawnPos.transform.position, bulletSpawnPos.transform.rotation);
            yield return new WaitForSeconds(0.5f);
            Instantiate(CarBullet, bulletSpawnPos.transform.position, bulletSpawnPos.transform.rotation);
            yield return new WaitForSeconds(carBulletDelay);
        }
    }

    void OnCollisionEnter2D(Collision2D other){
        if(other.gameObject.tag == "Stone"){
            Instantiate(Explosion, gameObject.transform.position, gameObject.transform.rotation);
            Destroy(gameObject);
        }

        if (other.gameObject.tag == "Enemy Truck"){
            knockBack(other.transform.position);
        }

        if (other.gameObject.tag == "Enemy Car"){
            knockBack(other.transform.position);
        }    
    }

    void knockBack(Vector3 otherPosition){
        Vector3 direction = transform.position - otherPosition;
        float dirMagnitude = direction.magnitude;
        Vector3 dirNormalized = direction / dirMagnitude;

        // calculate the knockback here
        Vector2 knockBackDirect = new Vector2(dirNormalized.x, dirNormalized.y);
        GetComponent<Rigidbody2D>().velocity = knockBackDirect * 1f;
        // jerkWait zeroes the velocity after 0.5 s, so at speed 1 each knockback moves the car
        // about half a unit.
        StartCoroutine("jerkWait");
    }

    IEnumerator jerkWait(){
        yield return new WaitForSeconds(0.5f);
        GetComponent<Rigidbody2D>().velocity = Vector2.zero;
    }
}
