// Does the host's part for two scenes, the garage and a level: builds the objects and links that
// the scene would hold, runs frames and presses a button, then prints what the scripts did.
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Builds two scenes in turn with Host, a garage and a level, wiring each script's fields by hand,
/// then runs frames and logs what the scripts changed. Garage fills an UpgradeUI, runs one frame,
/// then calls UpgradeCarArmor three times with a frame after each. Level fills a gameController and
/// its traffic spawner, then steps 0.1-second frames until gameController.isBoss turns true. Each
/// scene starts with Host.Reset, because the scene and PlayerPrefs are static and shared between
/// the two.
/// </summary>
static class Program
{
	/// <summary>
	/// Each call makes a new scene object that holds only a T, so every UI field gets its own
	/// object.
	/// </summary>
	static T Add<T>(string name) where T : Component, new()
	{
		return new GameObject(name).AddComponent<T>();
	}

	/// <summary>
	/// A new Slider ranges 0 to 1, so without this a value such as 40 would be clamped to 1.
	/// </summary>
	static Slider Bar(string name)
	{
		Slider slider = Add<Slider>(name);
		slider.maxValue = 100f;
		return slider;
	}

	static void Garage()
	{
		Host.Reset();
		// Reset has just cleared PlayerPrefs, so these two keys are the only stored values; any
		// other key reads as 0.
		PlayerPrefs.SetInt("Vehicle", 1);
		PlayerPrefs.SetInt("TotalCoins", 300);
		GameObject screen = new GameObject("Upgrade");
		screen.AddComponent<AudioSource>();
		UpgradeUI garage = screen.AddComponent<UpgradeUI>();
		garage.carss = new GameObject[] { new GameObject("Car1"), new GameObject("Car2") };
		garage.ErrorText = Add<Text>("ErrorText");
		garage.totalCoins = Add<Text>("TotalCoins");
		garage.currentHealth = Add<Text>("CurrentHealth");
		garage.health_slider = Bar("Armour");
		garage.HP_slider = Bar("HP");
		garage.MAG_slider = Bar("Magnet");
		garage.DShot_slider = Bar("Dshot");
		garage.shield_slider = Bar("Shield");
		garage.up_healthy = Add<Text>("ArmourPrice");
		garage.up_hp = Add<Text>("HPPrice");
		garage.up_Mag = Add<Text>("MagnetPrice");
		garage.up_DShot = Add<Text>("DshotPrice");
		garage.up_shield = Add<Text>("ShieldPrice");
		garage.unlockDroneButton = Add<Button>("Drone");
		// A Button's image is null until one is attached here.
		garage.unlockDroneButton.image = garage.unlockDroneButton.gameObject.AddComponent<Image>();
		garage.unlockedImage = new Sprite();
		garage.loadingScreen = new GameObject("Loading");
		garage.sound = screen.GetComponent<AudioSource>();

		// This first frame runs UpgradeUI's Awake and then its Start, so the texts logged next
		// hold what those wrote.
		Host.Frame(0.1f);
		Debug.Log("Garage: coins" + garage.totalCoins.text + ", armour price " + garage.up_healthy.text);
		for (int press = 0; press < 3; press++)
		{
			garage.UpgradeCarArmor();
			Host.Frame(0.1f);
			Debug.Log("Armour pressed: " + garage.ErrorText.text + "; coins" + garage.totalCoins.text + ", armour price " + garage.up_healthy.text + ", bar " + garage.health_slider.value);
		}
	}

	static void Level()
	{
		Host.Reset();
		PlayerPrefs.SetInt("BulletSelected", 2);
		gameController level = new GameObject("GameController").AddComponent<gameController>();
		level.Boss = new GameObject[6];
		for (int i = 0; i < level.Boss.Length; i++)
		{
			// Prefabs stay out of the scene, so the boss count at the end sees only copies, never
			// these six.
			level.Boss[i] = Host.Prefab("Boss" + i);
			level.Boss[i].tag = "Boss";
		}
		level.bossSpawn = new GameObject("BossSpawn").transform;
		level.bossWarningImage = new GameObject("BossWarning");
		level.MagAnimation = new GameObject("Magnet");
		level.HeliSpawner = new GameObject("HeliSpawner");
		level.EnemySpawn = new GameObject("EnemySpawn");
		CarSpawner traffic = level.EnemySpawn.AddComponent<CarSpawner>();
		traffic.maxPos = 2f;
		traffic.delayTimer = 1f;
		traffic.cars = new GameObject[3];
		string[] tags = { "Enemy Car", "Enemy Truck", "bigBus" };
		for (int i = 0; i < tags.Length; i++)
		{
			traffic.cars[i] = Host.Prefab(tags[i]);
			traffic.cars[i].tag = tags[i];
		}
		GameObject player = new GameObject("PlayerCar");
		player.tag = "Player";
		player.AddComponent<CarController>();

		Host.Frame(0.1f);
		Debug.Log("Level: bolt damage " + gameController.boltDamage + ", track speed " + TrackMove.TrackSpeed);
		float speed = TrackMove.TrackSpeed;
		bool warning = false;
		while (!gameController.isBoss)
		{
			Host.Frame(0.1f);
			// speed and warning hold the previous frame's values, so each log fires only on a
			// change, such as the warning turning from off to on.
			if (TrackMove.TrackSpeed != speed)
				Debug.Log("Distance " + CarController.distance.ToString("0.0") + ": track speed " + TrackMove.TrackSpeed.ToString("0.0") + ", enemy speed " + EnemyCarMove.enemySpeed.ToString("0.0"));
			if (level.bossWarningImage.activeSelf && !warning)
				Debug.Log("Distance " + CarController.distance.ToString("0.0") + ": boss warning");
			speed = TrackMove.TrackSpeed;
			warning = level.bossWarningImage.activeSelf;
		}
		int spawned = 0;
		// Only active scene objects are counted, so cars already destroyed are left out.
		foreach (string tag in tags)
			spawned += GameObject.FindGameObjectsWithTag(tag).Length;
		Debug.Log("Distance " + CarController.distance.ToString("0.0") + ": " + GameObject.FindGameObjectsWithTag("Boss").Length + " boss, traffic "
			+ (level.EnemySpawn.activeSelf ? "on" : "off") + ", " + spawned + " cars spawned");
	}

	static void Main()
	{
		Garage();
		Level();
	}
}
