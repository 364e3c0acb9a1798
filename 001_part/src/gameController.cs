/*
 * Drives a level's difficulty ramp and boss stage from the distance CarController reports. Start
 * resets shared static speeds and flags, and turns the saved BulletSelected into boltDamage.
 * Update speeds up the track and enemies at distance steps, then warns of and spawns a single
 * boss. When bossIsDead is set, it advances the saved bossNo and sets UIManager.showEnd.
 */
using UnityEngine;
using System.Collections;

public class gameController : MonoBehaviour {
	public GameObject[] Boss;

	float genericDistance ;
	
	public GameObject EnemySpawn;
	public GameObject HeliSpawner;
	public GameObject MagAnimation;
	public Transform bossSpawn;

	public static bool bossIsDead;
	public static bool isBoss;

	bool isCreated;

	int bossNo;
	
	int boltIndex;
	public static int boltDamage;

	public GameObject bossWarningImage;

	void Awake()
	{
		bossNo = PlayerPrefs.GetInt ("bossNo");
		// The boss choice cycles through 0 to 5, so Boss needs entries at indices 0 to 5.
		if (bossNo >= 6)
		{
			PlayerPrefs.SetInt ("bossNo",0);
			bossNo = 0;
		}

	}
	
	void Start () {
		bossWarningImage.gameObject.SetActive (false);
		EnemySpawn.gameObject.SetActive (true);
		HeliSpawner.gameObject.SetActive (true);
		genericDistance = 100f;
		isBoss = false;
		isCreated = false;
		TrackMove.TrackSpeed = TrackMove.consTrackSpeed;
		EnemyCarMove.enemySpeed = EnemyCarMove.consEnemySpeed;
		EnemySpawn.gameObject.SetActive (true);
		HeliSpawner.gameObject.SetActive (true);
		CarController.distance = 0f;

		bossIsDead = false;
		Debug.Log ("Boss Length" + Boss.Length);
		boltIndex = PlayerPrefs.GetInt("BulletSelected");
		// Values 1 to 4 map to 50, 80, 120 and 160; 0 or a negative value gives 40.
		if(boltIndex == 1)
		{
			boltDamage = 50;
		}
		else if(boltIndex == 2)
		{
			boltDamage = 80;
		}
		else if(boltIndex == 3)
		{
			boltDamage = 120;
		}
		else if(boltIndex ==4)
		{
			boltDamage = 160;
		}
		else if(boltIndex == 0 || boltIndex <0)
		{
			boltDamage = 40;
		}
	}
	
	// Update is called once per frame
	void Update () {

		// Distance 390 gives 1170 and starts the warning; a new coroutine starts on each frame
		// inside this band.
		if (CarController.distance*3 >= 1160 && CarController.distance*3 <= 1180)
		{
			StartCoroutine(bossWarning());
		}
		
		if (CarController.distance*3 >=1200 ) {


			
			TrackMove.Speed = TrackMove.consTrackSpeed;
			EnemySpawn.gameObject.SetActive (false);
			HeliSpawner.gameObject.SetActive (false);
			MagAnimation.gameObject.SetActive (false);
			
			if(!isCreated)
			{
				// isCreated limits this to one boss, though the block runs every frame past 1200.
				Instantiate(Boss[bossNo] , bossSpawn.position , bossSpawn.rotation);
				isCreated = true;
			}
			
			isBoss = true;

		}
		
		// Thresholds start at 100 and grow by 60, as in 100, 160, 220; each one adds 0.1 to track
		// speed and 0.4 to enemy speed.
		if (CarController.distance >= genericDistance) {
			
			TrackMove.TrackSpeed = TrackMove.TrackSpeed + 0.1f;
			TrackMove.Speed = TrackMove.TrackSpeed;
				
			EnemyCarMove.enemySpeed = EnemyCarMove.enemySpeed + 0.4f;
			EnemyCarMove.speed = EnemyCarMove.enemySpeed;
					
			genericDistance = genericDistance + 60f;
			
		}

		if (bossIsDead)
		{
			PlayerPrefs.SetInt ("bossNo",(PlayerPrefs.GetInt("bossNo")+1));
			bossIsDead = false;
			UIManager.showEnd = true;
			Debug.Log("Boolean Boss is dead was called");
		}
		
	}

	IEnumerator bossWarning()
	{
		bossWarningImage.gameObject.SetActive (true);
		yield return new WaitForSeconds(2.0f);
		bossWarningImage.gameObject.SetActive (false);
	}

}
