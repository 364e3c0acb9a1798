/*
 * Runs an upgrade shop for the vehicle that the PlayerPrefs key "Vehicle" names, and keeps every
 * value in PlayerPrefs under keys that end in the vehicle number 1 to 5: coins, stats, slider
 * levels, upgrade costs and drone flags. Start reads the choice, shows that vehicle's model and
 * restores the five sliders from saved levels. Update then reloads the coin balance, health, drone
 * state and current prices into labels and cached fields every frame. The button handlers spend
 * coins against those cached prices, raise a stat, move a slider up by 20 and double the price.
 * They report the outcome through one shared status text that a one-second coroutine hides again,
 * and two navigation handlers leave the scene.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class UpgradeUI : MonoBehaviour 
{
	/// <summary>
	/// Vehicle models indexed from 0; Start activates the entry at the stored vehicle number minus
	/// one, so a stored 3 shows carss[2], and a stored number larger than the array length makes
	/// that index throw.
	/// </summary>
	public GameObject[] carss;

	/// <summary>
	/// Shared status line for every purchase outcome, green for success and red for refusals,
	/// despite the name; the message methods switch it on and hideText switches it off.
	/// </summary>
	public Text ErrorText;
	public Text totalCoins;
	public Text currentHealth;

	/// <summary>
	/// Zero-based vehicle slot chosen in Start; every handler branches on it for the values 0 to 4
	/// and uses keys ending in vehicleIndex + 1, while any other value matches no branch, so that
	/// handler does nothing.
	/// </summary>
	int vehicleIndex;
	/// <summary>
	/// Cached price of the next HP purchase, reloaded from PlayerPrefs by Update each frame; the
	/// field default of 0 only stands until the first Update runs.
	/// </summary>
	int hpUpgrade = 0;
	public Slider HP_slider;
	public Text up_hp;

	/// <summary>
	/// Cached MAG price, filled by Update from the MAGpgradeCost key for the current vehicle.
	/// </summary>
	int Mag_Upgrade = 0;
	public Slider MAG_slider;
	public Text up_Mag;

	/// <summary>
	/// Cached DShot price, filled by Update from the DshotupgradeCost key for the current vehicle.
	/// </summary>
	int DShot_Upgrade = 0;
	public Slider DShot_slider;
	public Text up_DShot;

	/// <summary>
	/// Cached shield price, filled by Update from the ShieldupgradeCost key for the current
	/// vehicle.
	/// </summary>
	int shield_Upgrade = 0;
	public Slider shield_slider;
	public Text up_shield;

	/// <summary>
	/// Cached armor price charged by UpgradeCarArmor, filled by Update from the HealthUpgradeCost
	/// key.
	/// </summary>
	int Health_Upgrade= 0;
	public Slider health_slider;
	public Text up_healthy;

	/// <summary>
	/// Update gives its image the unlockedImage override sprite once the current vehicle's drone
	/// flag reads 1.
	/// </summary>
	public Button unlockDroneButton;
	public Sprite unlockedImage;

	/// <summary>
	/// Hidden in Start and shown only by MoveToPlay; the scene load in loadingWait is what takes it
	/// away.
	/// </summary>
	public GameObject loadingScreen;

	/// <summary>
	/// Click sound for the two navigation buttons; purchase feedback plays
	/// GetComponent&lt;AudioSource&gt;() instead.
	/// </summary>
	public AudioSource sound;

	/// <summary>
	/// Level names loadingWait draws from; the draw uses scenes.Length, so adding or removing a
	/// name changes the range with no other edit.
	/// </summary>
	string[] scenes = {"Main","MainOne","MainTwo","MainThree","MainFour","MainFive"};
	void Awake()
	{
	}

	void Start () 
	{
		loadingScreen.SetActive (false);

		// Stored numbers start at 1, so subtracting one gives the array index: a stored 3 becomes
		// index 2.
		vehicleIndex = PlayerPrefs.GetInt ("Vehicle")-1;

		ErrorText.text = string.Empty;
		totalCoins.text = string.Empty;

		// A missing key reads as 0 from PlayerPrefs.GetInt, which would give index -1; zero or
		// negative values are replaced by 1 and saved, so a first visit starts on vehicle 1.
		if (PlayerPrefs.GetInt ("Vehicle") <= 0) 
		{
			PlayerPrefs.SetInt ("Vehicle", 1);
			vehicleIndex = 0;
		}
			// Reads the key again after the seeding above, so the index here is never negative;
			// other models keep whatever active state the scene gave them.
			carss [PlayerPrefs.GetInt ("Vehicle")-1].SetActive (true);


		currentHealth.text = string.Empty;

		loadingScreen.SetActive (false);

		// Restores the five sliders from the chosen vehicle's saved levels, which the upgrade
		// handlers write in steps of 20; a level that was never saved reads as 0 and leaves its
		// slider empty.
		if (vehicleIndex == 0) 
		{
			health_slider.value = PlayerPrefs.GetInt ("HealthSlider1Value");
			HP_slider.value = PlayerPrefs.GetInt ("HPslider1Value");
			MAG_slider.value = PlayerPrefs.GetInt ("MAG_slider1Value");
			DShot_slider.value = PlayerPrefs.GetInt ("DShot_slider1Value");
			shield_slider.value = PlayerPrefs.GetInt ("Shield_slider1Value");
		}
		else if (vehicleIndex == 1) 
		{
			health_slider.value = PlayerPrefs.GetInt ("HealthSlider2Value");
			HP_slider.value = PlayerPrefs.GetInt ("HPslider2Value");
			MAG_slider.value = PlayerPrefs.GetInt ("MAG_slider2Value");
			DShot_slider.value = PlayerPrefs.GetInt ("DShot_slider2Value");
			shield_slider.value = PlayerPrefs.GetInt ("Shield_slider2Value");
		}
		else if (vehicleIndex == 2) 
		{
			health_slider.value = PlayerPrefs.GetInt ("HealthSlider3Value");
			HP_slider.value = PlayerPrefs.GetInt ("HPslider3Value");
			MAG_slider.value = PlayerPrefs.GetInt ("MAG_slider3Value");
			DShot_slider.value = PlayerPrefs.GetInt ("DShot_slider3Value");
			shield_slider.value = PlayerPrefs.GetInt ("Shield_slider3Value");
		}
		else if (vehicleIndex == 3) 
		{
			health_slider.value = PlayerPrefs.GetInt ("HealthSlider4Value");
			HP_slider.value = PlayerPrefs.GetInt ("HPslider4Value");
			MAG_slider.value = PlayerPrefs.GetInt ("MAG_slider4Value");
			DShot_slider.value = PlayerPrefs.GetInt ("DShot_slider4Value");
			shield_slider.value = PlayerPrefs.GetInt ("Shield_slider4Value");
		}
		else if (vehicleIndex == 4) 
		{
			health_slider.value = PlayerPrefs.GetInt ("HealthSlider5Value");
			HP_slider.value = PlayerPrefs.GetInt ("HPslider5Value");
			MAG_slider.value = PlayerPrefs.GetInt ("MAG_slider5Value");
			DShot_slider.value = PlayerPrefs.GetInt ("DShot_slider5Value");
			shield_slider.value = PlayerPrefs.GetInt ("Shield_slider5Value");
		}


	}

	int maxHealth = 500;
	/// <summary>
	/// Flat coin price of a drone, the same for every vehicle and never changed in this class.
	/// </summary>
	int dronePrice = 500;
	/// <summary>
	/// Keeps the shop current every frame: purchases only write PlayerPrefs, and the labels, drone
	/// sprite and cached price fields pick up those writes here on the next frame.
	/// </summary>
	void Update () 
	{
		// A missing TotalCoins key reads as 0, so a new player sees 0 coins.
		totalCoins.text = " "+ PlayerPrefs.GetInt ("TotalCoins");



		if (vehicleIndex == 0) 
		{
			currentHealth.text = "Current: " + PlayerPrefs.GetInt ("car1health");

			// The sprite is only ever set here, never cleared, so once unlocked the button keeps
			// the unlocked look for the rest of the scene.
			if (PlayerPrefs.GetInt ("car1Drone") == 1) {
				unlockDroneButton.image.overrideSprite = unlockedImage;
			}

			// A stored cost of 0 means the key was never written, so it is seeded with the
			// starting price of 50 and saved; in this class costs only change by doubling after
			// that, so each key is seeded once.
			if (PlayerPrefs.GetInt ("HealthUpgradeCost1") == 0) {
				PlayerPrefs.SetInt ("HealthUpgradeCost1", 50);
			}
			// UpgradeCarArmor charges this field, so the price it uses is the one loaded on the
			// latest frame.
			Health_Upgrade = PlayerPrefs.GetInt ("HealthUpgradeCost1");


			if (PlayerPrefs.GetInt ("HPUpgradeCost1") == 0) {
				PlayerPrefs.SetInt ("HPUpgradeCost1", 50);
			}
			hpUpgrade = PlayerPrefs.GetInt ("HPUpgradeCost1");




			if (PlayerPrefs.GetInt ("MAGpgradeCost1") == 0) {
				PlayerPrefs.SetInt ("MAGpgradeCost1", 50);
			}
			Mag_Upgrade = PlayerPrefs.GetInt ("MAGpgradeCost1");



			if (PlayerPrefs.GetInt ("DshotupgradeCost1") == 0) {
				PlayerPrefs.SetInt ("DshotupgradeCost1", 50);
			}
			DShot_Upgrade = PlayerPrefs.GetInt ("DshotupgradeCost1");



			if (PlayerPrefs.GetInt ("ShieldupgradeCost1") == 0) {
				PlayerPrefs.SetInt ("ShieldupgradeCost1", 50);
			}
			shield_Upgrade = PlayerPrefs.GetInt ("ShieldupgradeCost1");


		} 
		else if (vehicleIndex == 1) 
		{
			// This branch and the later ones differ from the first only in the trailing vehicle
			// number, 2 to 5; renaming a key means changing it in every branch and in the matching
			// purchase handler.
			currentHealth.text = "Current: " + PlayerPrefs.GetInt ("car2health");

			if (PlayerPrefs.GetInt ("car2Drone") == 1) {
				unlockDroneButton.image.overrideSprite = unlockedImage;
			}

			if (PlayerPrefs.GetInt ("HealthUpgradeCost2") == 0) {
				PlayerPrefs.SetInt ("HealthUpgradeCost2", 50);
			}
			Health_Upgrade = PlayerPrefs.GetInt ("HealthUpgradeCost2");


			if (PlayerPrefs.GetInt ("HPUpgradeCost2") == 0) {
				PlayerPrefs.SetInt ("HPUpgradeCost2", 50);
			}
			hpUpgrade = PlayerPrefs.GetInt ("HPUpgradeCost2");




			if (PlayerPrefs.GetInt ("MAGpgradeCost2") == 0) {
				PlayerPrefs.SetInt ("MAGpgradeCost2", 50);
			}
			Mag_Upgrade = PlayerPrefs.GetInt ("MAGpgradeCost2");



			if (PlayerPrefs.GetInt ("DshotupgradeCost2") == 0) {
				PlayerPrefs.SetInt ("DshotupgradeCost2", 50);
			}
			DShot_Upgrade = PlayerPrefs.GetInt ("DshotupgradeCost2");



			if (PlayerPrefs.GetInt ("ShieldupgradeCost2") == 0) {
				PlayerPrefs.SetInt ("ShieldupgradeCost2", 50);
			}
			shield_Upgrade = PlayerPrefs.GetInt ("ShieldupgradeCost2");


		} 
		else if (vehicleIndex == 2) 
		{
			currentHealth.text = "Current: " + PlayerPrefs.GetInt ("car3health");

			if (PlayerPrefs.GetInt ("car3Drone") == 1) {
				unlockDroneButton.image.overrideSprite = unlockedImage;
			}

			if (PlayerPrefs.GetInt ("HealthUpgradeCost3") == 0) {
				PlayerPrefs.SetInt ("HealthUpgradeCost3", 50);
			}
			Health_Upgrade = PlayerPrefs.GetInt ("HealthUpgradeCost3");


			if (PlayerPrefs.GetInt ("HPUpgradeCost3") == 0) {
				PlayerPrefs.SetInt ("HPUpgradeCost3", 50);
			}
			hpUpgrade = PlayerPrefs.GetInt ("HPUpgradeCost3");




			if (PlayerPrefs.GetInt ("MAGpgradeCost3") == 0) {
				PlayerPrefs.SetInt ("MAGpgradeCost3", 50);
			}
			Mag_Upgrade = PlayerPrefs.GetInt ("MAGpgradeCost3");



			if (PlayerPrefs.GetInt ("DshotupgradeCost3") == 0) {
				PlayerPrefs.SetInt ("DshotupgradeCost3", 50);
			}
			DShot_Upgrade = PlayerPrefs.GetInt ("DshotupgradeCost3");



			if (PlayerPrefs.GetInt ("ShieldupgradeCost3") == 0) {
				PlayerPrefs.SetInt ("ShieldupgradeCost3", 50);
			}
			shield_Upgrade = PlayerPrefs.GetInt ("ShieldupgradeCost3");
		}
		else if (vehicleIndex == 3) 
		{
			currentHealth.text = "Current: " + PlayerPrefs.GetInt ("car4health");

			if (PlayerPrefs.GetInt ("car4Drone") == 1) {
				unlockDroneButton.image.overrideSprite = unlockedImage;
			}

			if (PlayerPrefs.GetInt ("HealthUpgradeCost4") == 0) {
				PlayerPrefs.SetInt ("HealthUpgradeCost4", 50);
			}
			Health_Upgrade = PlayerPrefs.GetInt ("HealthUpgradeCost4");


			if (PlayerPrefs.GetInt ("HPUpgradeCost4") == 0) {
				PlayerPrefs.SetInt ("HPUpgradeCost4", 50);
			}
			hpUpgrade = PlayerPrefs.GetInt ("HPUpgradeCost4");




			if (PlayerPrefs.GetInt ("MAGpgradeCost4") == 0) {
				PlayerPrefs.SetInt ("MAGpgradeCost4", 50);
			}
			Mag_Upgrade = PlayerPrefs.GetInt ("MAGpgradeCost4");



			if (PlayerPrefs.GetInt ("DshotupgradeCost4") == 0) {
				PlayerPrefs.SetInt ("DshotupgradeCost4", 50);
			}
			DShot_Upgrade = PlayerPrefs.GetInt ("DshotupgradeCost4");



			if (PlayerPrefs.GetInt ("ShieldupgradeCost4") == 0) {
				PlayerPrefs.SetInt ("ShieldupgradeCost4", 50);
			}
			shield_Upgrade = PlayerPrefs.GetInt ("ShieldupgradeCost4");
		}
		else if (vehicleIndex == 4) 
		{
			currentHealth.text = "Current: " + PlayerPrefs.GetInt ("car5health");

			if (PlayerPrefs.GetInt ("car5Drone") == 1) {
				unlockDroneButton.image.overrideSprite = unlockedImage;
			}

			if (PlayerPrefs.GetInt ("HealthUpgradeCost5") == 0) {
				PlayerPrefs.SetInt ("HealthUpgradeCost5", 50);
			}
			Health_Upgrade = PlayerPrefs.GetInt ("HealthUpgradeCost5");


			if (PlayerPrefs.GetInt ("HPUpgradeCost5") == 0) {
				PlayerPrefs.SetInt ("HPUpgradeCost5", 50);
			}
			hpUpgrade = PlayerPrefs.GetInt ("HPUpgradeCost5");




			if (PlayerPrefs.GetInt ("MAGpgradeCost5") == 0) {
				PlayerPrefs.SetInt ("MAGpgradeCost5", 50);
			}
			Mag_Upgrade = PlayerPrefs.GetInt ("MAGpgradeCost5");



			if (PlayerPrefs.GetInt ("DshotupgradeCost5") == 0) {
				PlayerPrefs.SetInt ("DshotupgradeCost5", 50);
			}
			DShot_Upgrade = PlayerPrefs.GetInt ("DshotupgradeCost5");



			if (PlayerPrefs.GetInt ("ShieldupgradeCost5") == 0) {
				PlayerPrefs.SetInt ("ShieldupgradeCost5", 50);
			}
			shield_Upgrade = PlayerPrefs.GetInt ("ShieldupgradeCost5");
		}




		// Concatenating with string.Empty turns each int price into its decimal text, for example
		// "200" after two purchases from the starting 50.
		up_healthy.text = string.Empty+ Health_Upgrade;
		up_hp.text = string.Empty+ hpUpgrade;
		up_Mag.text = string.Empty+ Mag_Upgrade;
		up_DShot.text = string.Empty+ DShot_Upgrade;
		up_shield.text = string.Empty+ shield_Upgrade;
	}


	/// <summary>
	/// Buys one armor step for the current vehicle. With enough coins and a level under 100, it
	/// deducts the cached price, adds 100 to the vehicle's health, raises the slider by 20, saves
	/// the level read back from the slider and doubles the saved price. From 50 the prices run 50,
	/// 100, 200, 400, 800, so five steps costing 1550 coins in total take the level from 0 to 100.
	/// </summary>
	public void UpgradeCarArmor()
	{
		//100
		if (vehicleIndex == 0) 
		{
			
			// Both conditions must hold; when either fails, one of the two messages below fires,
			// and the max-level check comes first, so a maxed vehicle never reports missing funds.
			if (PlayerPrefs.GetInt ("TotalCoins") >= Health_Upgrade && PlayerPrefs.GetInt ("HealthSlider1Value") < 100) 
			{
				PlayerPrefs.SetInt ("TotalCoins", PlayerPrefs.GetInt ("TotalCoins") - Health_Upgrade);
				PlayerPrefs.SetInt ("car1health", PlayerPrefs.GetInt ("car1health")+100);
				// The new level comes from the saved value, not from the slider, so the slider on
				// screen is overwritten to match storage; saving Mathf.RoundToInt of the slider
				// keeps any clamping the slider applies to its own range.
				health_slider.value = PlayerPrefs.GetInt ("HealthSlider1Value") + 20;
				PlayerPrefs.SetInt ("HealthSlider1Value", Mathf.RoundToInt(health_slider.value));
				// Doubles the price held in the field, which Update loaded from this same key, so
				// 50 becomes 100; the label shows it on the next frame.
				PlayerPrefs.SetInt ("HealthUpgradeCost1", Health_Upgrade*2);

				successUpgrade ();

			}
			else if (PlayerPrefs.GetInt ("HealthSlider1Value") >= 100) 
			{
				max_spec ();
			}
			else if (PlayerPrefs.GetInt ("TotalCoins") < Health_Upgrade) 
			{
				insufficientFunds ();
			}

		}
		else if (vehicleIndex == 1) 
		{
			// Same steps as the vehicle 1 branch, with every key ending in 2; the branches for 3,
			// 4 and 5 follow the same pattern.
			if (PlayerPrefs.GetInt ("TotalCoins") >= Health_Upgrade && PlayerPrefs.GetInt ("HealthSlider2Value") < 100)  
			{
				PlayerPrefs.SetInt ("TotalCoins", PlayerPrefs.GetInt ("TotalCoins") - Health_Upgrade);
				PlayerPrefs.SetInt ("car2health", PlayerPrefs.GetInt ("car2health")+100);
				health_slider.value = PlayerPrefs.GetInt ("HealthSlider2Value") + 20;
				PlayerPrefs.SetInt ("HealthSlider2Value", Mathf.RoundToInt(health_slider.value));
				PlayerPrefs.SetInt ("HealthUpgradeCost2", Health_Upgrade*2);

				successUpgrade ();
			}
			else if (PlayerPrefs.GetInt ("HealthSlider2Value") >= 100) {
				max_spec ();
			}
			else if (PlayerPrefs.GetInt ("TotalCoins") < Health_Upgrade) 
			{
				insufficientFunds ();
			}
		}
		else if (vehicleIndex == 2) 
		{
			if (PlayerPrefs.GetInt ("TotalCoins") >= Health_Upgrade && PlayerPrefs.GetInt ("HealthSlider3Value") < 100)  
			{
				PlayerPrefs.SetInt ("TotalCoins", PlayerPrefs.GetInt ("TotalCoins") - Health_Upgrade);
				PlayerPrefs.SetInt ("car3health", PlayerPrefs.GetInt ("car3health")+100);
				health_slider.value = PlayerPrefs.GetInt ("HealthSlider3Value") + 20;
				PlayerPrefs.SetInt ("HealthSlider3Value", Mathf.RoundToInt(health_slider.value));
				PlayerPrefs.SetInt ("HealthUpgradeCost3", Health_Upgrade*2);

				successUpgrade ();
			}
			else if (PlayerPrefs.GetInt ("HealthSlider3Value") >= 100) {
				max_spec ();
			}
			else if (PlayerPrefs.GetInt ("TotalCoins") < Health_Upgrade) 
			{
				insufficientFunds ();
			}

		}
		else if (vehicleIndex == 3) 
		{
			if (PlayerPrefs.GetInt ("TotalCoins") >= Health_Upgrade && PlayerPrefs.GetInt ("HealthSlider4Value") < 100)  
			{
				PlayerPrefs.SetInt ("TotalCoins", PlayerPrefs.GetInt ("TotalCoins") - Health_Upgrade);
				PlayerPrefs.SetInt ("car4health", PlayerPrefs.GetInt ("car4health")+100);
				health_slider.value = PlayerPrefs.GetInt ("HealthSlider4Value") + 20;
				PlayerPrefs.SetInt ("HealthSlider4Value", Mathf.RoundToInt(health_slider.value));
				PlayerPrefs.SetInt ("HealthUpgradeCost4", Health_Upgrade*2);

				successUpgrade ();
			}
			else if (PlayerPrefs.GetInt ("HealthSlider4Value") >= 100) {
				max_spec ();
			}
			else if (PlayerPrefs.GetInt ("TotalCoins") < Health_Upgrade) 
			{
				insufficientFunds ();
			}

		}
		else if (vehicleIndex == 4) 
		{
			if (PlayerPrefs.GetInt ("TotalCoins") >= Health_Upgrade && PlayerPrefs.GetInt ("HealthSlider5Value") < 100)  
			{
				PlayerPrefs.SetInt ("TotalCoins", PlayerPrefs.GetInt ("TotalCoins") - Health_Upgrade);
				PlayerPrefs.SetInt ("car5health", PlayerPrefs.GetInt ("car5health")+100);
				health_slider.value = PlayerPrefs.GetInt ("HealthSlider5Value") + 20;
				PlayerPrefs.SetInt ("HealthSlider5Value", Mathf.RoundToInt(health_slider.value));
				PlayerPrefs.SetInt ("HealthUpgradeCost5", Health_Upgrade*2);

				successUpgrade ();
			}
			else if (PlayerPrefs.GetInt ("HealthSlider5Value") >= 100) {
				max_spec ();
			}
			else if (PlayerPrefs.GetInt ("TotalCoins") < Health_Upgrade) 
			{
				insufficientFunds ();
			}
		}
	}


	/// <summary>
	/// Buys the drone for the current vehicle once. With at least 500 coins and the flag not yet 1,
	/// it sets the flag to 1, deducts the price, plays the attached sound and shows a green
	/// message. A vehicle whose flag is already 1 gets the red already-unlocked message whatever
	/// its coins, and otherwise a short balance gets the funds message.
	/// </summary>
	public void unlockDrone()
	{
		if (vehicleIndex == 0) 
		{
			// The flag is compared with 1, so any stored value other than 1, including a missing
			// key, counts as locked.
			if (PlayerPrefs.GetInt ("TotalCoins") >=  dronePrice && PlayerPrefs.GetInt("car1Drone") != 1) 
			{
				PlayerPrefs.SetInt ("car1Drone", 1);
				// Uses the fixed dronePrice rather than a per-frame cached price, so it does not
				// depend on Update having run.
				PlayerPrefs.SetInt ("TotalCoins", PlayerPrefs.GetInt ("TotalCoins") - dronePrice);

				ErrorText.gameObject.SetActive (true);
				ErrorText.color = Color.green;

				// Plays the AudioSource found on this GameObject, not the sound field used by the
				// navigation buttons.
				GetComponent<AudioSource> ().Play ();

				ErrorText.text = "Successfully Activated";
				StartCoroutine ("hideText");
			}
			else if(PlayerPrefs.GetInt("car1Drone") == 1)
			{
				ErrorText.gameObject.SetActive (true);
				ErrorText.color = Color.red;
				ErrorText.text = "Drone Already Unlocked";
				StartCoroutine ("hideText");
			}
			else if (PlayerPrefs.GetInt ("TotalCoins") < dronePrice) 
			{
				insufficientFunds ();
			}	
		}
		else if (vehicleIndex == 1) 
		{
			if (PlayerPrefs.GetInt ("TotalCoins") >=  dronePrice && PlayerPrefs.GetInt("car2Drone") != 1) 
			{
				PlayerPrefs.SetInt ("car2Drone", 1);
				PlayerPrefs.SetInt ("TotalCoins", PlayerPrefs.GetInt ("TotalCoins") - dronePrice);

				ErrorText.gameObject.SetActive (true);
				ErrorText.color = Color.green;

				GetComponent<AudioSource> ().Play ();

				ErrorText.text = "Successfully Activated";
				StartCoroutine ("hideText");
			}
			else if(PlayerPrefs.GetInt("car2Drone") == 1)
			{
				ErrorText.gameObject.SetActive (true);
				ErrorText.color = Color.red;
				ErrorText.text = "Drone Already Unlocked";
				StartCoroutine ("hideText");
			}
			else if (PlayerPrefs.GetInt ("TotalCoins") < dronePrice) 
			{
				insufficientFunds ();
			}	
		}
		else if (vehicleIndex == 2) 
		{
			if (PlayerPrefs.GetInt ("TotalCoins") >=  dronePrice && PlayerPrefs.GetInt("car3Drone") != 1) 
			{
				PlayerPrefs.SetInt ("car3Drone", 1);
				PlayerPrefs.SetInt ("TotalCoins", PlayerPrefs.GetInt ("TotalCoins") - dronePrice);

				ErrorText.gameObject.SetActive (true);
				ErrorText.color = Color.green;

				GetComponent<AudioSource> ().Play ();

				ErrorText.text = "Successfully Activated";
				StartCoroutine ("hideText");
			}
			else if(PlayerPrefs.GetInt("car3Drone") == 1)
			{
				ErrorText.gameObject.SetActive (true);
				ErrorText.color = Color.red;
				ErrorText.text = "Drone Already Unlocked";
				StartCoroutine ("hideText");
			}
			else if (PlayerPrefs.GetInt ("TotalCoins") < dronePrice) 
			{
				insufficientFunds ();
			}	
		}
		else if (vehicleIndex == 3) 
		{
			if (PlayerPrefs.GetInt ("TotalCoins") >=  dronePrice && PlayerPrefs.GetInt("car4Drone") != 1) 
			{
				PlayerPrefs.SetInt ("car4Drone", 1);
				PlayerPrefs.SetInt ("TotalCoins", PlayerPrefs.GetInt ("TotalCoins") - dronePrice);

				ErrorText.gameObject.SetActive (true);
				ErrorText.color = Color.green;

				GetComponent<AudioSource> ().Play ();

				ErrorText.text = "Successfully Activated";
				StartCoroutine ("hideText");
			}
			else if(PlayerPrefs.GetInt("car4Drone") == 1)
			{
				ErrorText.gameObject.SetActive (true);
				ErrorText.color = Color.red;
				ErrorText.text = "Drone Already Unlocked";
				StartCoroutine ("hideText");
			}
			else if (PlayerPrefs.GetInt ("TotalCoins") < dronePrice) 
			{
				insufficientFunds ();
			}	
		}
		else if (vehicleIndex == 4) 
		{
			if (PlayerPrefs.GetInt ("TotalCoins") >=  dronePrice && PlayerPrefs.GetInt("car5Drone") != 1) 
			{
				PlayerPrefs.SetInt ("car5Drone", 1);
				PlayerPrefs.SetInt ("TotalCoins", PlayerPrefs.GetInt ("TotalCoins") - dronePrice);

				ErrorText.gameObject.SetActive (true);
				ErrorText.color = Color.green;

				GetComponent<AudioSource> ().Play ();

				ErrorText.text = "Successfully Activated";
				StartCoroutine ("hideText");
			}
			else if(PlayerPrefs.GetInt("car5Drone") == 1)
			{
				ErrorText.gameObject.SetActive (true);
				ErrorText.color = Color.red;
				ErrorText.text = "Drone Already Unlocked";
				StartCoroutine ("hideText");
			}
			else if (PlayerPrefs.GetInt ("TotalCoins") < dronePrice) 
			{
				insufficientFunds ();
			}	
		}
	}



	/// <summary>
	/// Same purchase flow as UpgradeCarArmor but for HP: it adds 50 to the vehicle's carHP key,
	/// moves HP_slider, and doubles the HPUpgradeCost key along the same 50, 100, 200, 400, 800
	/// ladder over five steps.
	/// </summary>
	public void increase_HPEffect()
	{
		//100
		if (vehicleIndex == 0) 
		{
			if (PlayerPrefs.GetInt ("TotalCoins") >= hpUpgrade && PlayerPrefs.GetInt ("HPslider1Value") < 100) 
			{
				PlayerPrefs.SetInt ("TotalCoins", PlayerPrefs.GetInt ("TotalCoins") - hpUpgrade);
				// The HP stat key puts the vehicle number after the name (carHP1) while the armor
				// stat puts it in the middle (car1health); keep each spelling as it stands when
				// editing.
				PlayerPrefs.SetInt ("carHP1", PlayerPrefs.GetInt ("carHP1")+50);
				HP_slider.value = PlayerPrefs.GetInt ("HPslider1Value") + 20;
				PlayerPrefs.SetInt ("HPslider1Value", Mathf.RoundToInt(HP_slider.value));
				PlayerPrefs.SetInt ("HPUpgradeCost1", hpUpgrade*2);

				successUpgrade ();
			}
			else if (PlayerPrefs.GetInt ("HPslider1Value") >= 100) {
				max_spec ();
			}
			else if (PlayerPrefs.GetInt ("TotalCoins") < hpUpgrade) 
			{
				insufficientFunds ();
			}

		}
		else if (vehicleIndex == 1) 
		{
			if (PlayerPrefs.GetInt ("TotalCoins") >= hpUpgrade && PlayerPrefs.GetInt ("HPslider2Value") < 100) 
			{
				PlayerPrefs.SetInt ("TotalCoins", PlayerPrefs.GetInt ("TotalCoins") - hpUpgrade);
				PlayerPrefs.SetInt ("carHP2", PlayerPrefs.GetInt ("carHP2")+50);
				HP_slider.value = PlayerPrefs.GetInt ("HPslider2Value") + 20;
				PlayerPrefs.SetInt ("HPslider2Value", Mathf.RoundToInt(HP_slider.value));
				PlayerPrefs.SetInt ("HPUpgradeCost2", hpUpgrade*2);

				successUpgrade ();
			}
			else if (PlayerPrefs.GetInt ("HPslider2Value") >= 100) {
				max_spec ();
			}
			else if (PlayerPrefs.GetInt ("TotalCoins") < hpUpgrade) 
			{
				insufficientFunds ();
			}
		}
		else if (vehicleIndex == 2) 
		{
			if (PlayerPrefs.GetInt ("TotalCoins") >= hpUpgrade && PlayerPrefs.GetInt ("HPslider3Value") < 100) 
			{
				PlayerPrefs.SetInt ("TotalCoins", PlayerPrefs.GetInt ("TotalCoins") - hpUpgrade);
				PlayerPrefs.SetInt ("carHP3", PlayerPrefs.GetInt ("carHP3")+50);
				HP_slider.value = PlayerPrefs.GetInt ("HPslider3Value") + 20;
				PlayerPrefs.SetInt ("HPslider3Value", Mathf.RoundToInt(HP_slider.value));
				PlayerPrefs.SetInt ("HPUpgradeCost3", hpUpgrade*2);

				successUpgrade ();
			}
			else if (PlayerPrefs.GetInt ("HPslider3Value") >= 100) {
				max_spec ();
			}
			else if (PlayerPrefs.GetInt ("TotalCoins") < hpUpgrade) 
			{
				insufficientFunds ();
			}

		}
		else if (vehicleIndex == 3) 
		{
			if (PlayerPrefs.GetInt ("TotalCoins") >= hpUpgrade && PlayerPrefs.GetInt ("HPslider4Value") < 100) 
			{
				PlayerPrefs.SetInt ("TotalCoins", PlayerPrefs.GetInt ("TotalCoins") - hpUpgrade);
				PlayerPrefs.SetInt ("carHP4", PlayerPrefs.GetInt ("carHP4")+50);
				HP_slider.value = PlayerPrefs.GetInt ("HPslider4Value") + 20;
				PlayerPrefs.SetInt ("HPslider4Value", Mathf.RoundToInt(HP_slider.value));
				PlayerPrefs.SetInt ("HPUpgradeCost4", hpUpgrade*2);

				successUpgrade ();
			}
			else if (PlayerPrefs.GetInt ("HPslider4Value") >= 100) {
				max_spec ();
			}
			else if (PlayerPrefs.GetInt ("TotalCoins") < hpUpgrade) 
			{
				insufficientFunds ();
			}

		}
		else if (vehicleIndex == 4) 
		{
			if (PlayerPrefs.GetInt ("TotalCoins") >= hpUpgrade && PlayerPrefs.GetInt ("HPslider5Value") < 100) 
			{
				PlayerPrefs.SetInt ("TotalCoins", PlayerPrefs.GetInt ("TotalCoins") - hpUpgrade);
				PlayerPrefs.SetInt ("carHP5", PlayerPrefs.GetInt ("carHP5")+50);
				HP_slider.value = PlayerPrefs.GetInt ("HPslider5Value") + 20;
				PlayerPrefs.SetInt ("HPslider5Value", Mathf.RoundToInt(HP_slider.value));
				PlayerPrefs.SetInt ("HPUpgradeCost5", hpUpgrade*2);

				successUpgrade ();
			}
			else if (PlayerPrefs.GetInt ("HPslider5Value") >= 100) {
				max_spec ();
			}
			else if (PlayerPrefs.GetInt ("TotalCoins") < hpUpgrade) 
			{
				insufficientFunds ();
			}
		}
	}




	/// <summary>
	/// Same flow for the MAG stat, adding 2 per purchase, so five purchases raise carMAG by 10
	/// above its stored start.
	/// </summary>
	public void increase_MagEffect()
	{
		//100
		if (vehicleIndex == 0) 
		{
			if (PlayerPrefs.GetInt ("TotalCoins") >= Mag_Upgrade && PlayerPrefs.GetInt ("MAG_slider1Value") < 100) 
			{
				PlayerPrefs.SetInt ("TotalCoins", PlayerPrefs.GetInt ("TotalCoins") - Mag_Upgrade);
				PlayerPrefs.SetInt ("carMAG1", PlayerPrefs.GetInt ("carMAG1")+2);
				MAG_slider.value = PlayerPrefs.GetInt ("MAG_slider1Value") + 20;
				PlayerPrefs.SetInt ("MAG_slider1Value", Mathf.RoundToInt(MAG_slider.value));
				// The cost key is spelled MAGpgradeCost here and in Update; if the two spellings
				// drift apart, Update keeps reading a key that stays at 50, and the shown and
				// charged price never grows.
				PlayerPrefs.SetInt ("MAGpgradeCost1", Mag_Upgrade*2);

				successUpgrade ();
			}
			else if (PlayerPrefs.GetInt ("MAG_slider1Value") >= 100) {
				max_spec ();
			}
			else if (PlayerPrefs.GetInt ("TotalCoins") < Mag_Upgrade) 
			{
				insufficientFunds ();
			}

		}
		else if (vehicleIndex == 1) 
		{
			if (PlayerPrefs.GetInt ("TotalCoins") >= Mag_Upgrade && PlayerPrefs.GetInt ("MAG_slider2Value") < 100) 
			{
				PlayerPrefs.SetInt ("TotalCoins", PlayerPrefs.GetInt ("TotalCoins") - Mag_Upgrade);
				PlayerPrefs.SetInt ("carMAG2", PlayerPrefs.GetInt ("carMAG2")+2);
				MAG_slider.value = PlayerPrefs.GetInt ("MAG_slider2Value") + 20;
				PlayerPrefs.SetInt ("MAG_slider2Value", Mathf.RoundToInt(MAG_slider.value));
				PlayerPrefs.SetInt ("MAGpgradeCost2", Mag_Upgrade*2);

				successUpgrade ();
			}
			else if (PlayerPrefs.GetInt ("MAG_slider2Value") >= 100) {
				max_spec ();
			}
			else if (PlayerPrefs.GetInt ("TotalCoins") < Mag_Upgrade) 
			{
				insufficientFunds ();
			}
		}
		else if (vehicleIndex == 2) 
		{
			if (PlayerPrefs.GetInt ("TotalCoins") >= Mag_Upgrade && PlayerPrefs.GetInt ("MAG_slider3Value") < 100) 
			{
				PlayerPrefs.SetInt ("TotalCoins", PlayerPrefs.GetInt ("TotalCoins") - Mag_Upgrade);
				PlayerPrefs.SetInt ("carMAG3", PlayerPrefs.GetInt ("carMAG3")+2);
				MAG_slider.value = PlayerPrefs.GetInt ("MAG_slider3Value") + 20;
				PlayerPrefs.SetInt ("MAG_slider3Value", Mathf.RoundToInt(MAG_slider.value));
				PlayerPrefs.SetInt ("MAGpgradeCost3", Mag_Upgrade*2);

				successUpgrade ();
			}
			else if (PlayerPrefs.GetInt ("MAG_slider3Value") >= 100) {
				max_spec ();
			}
			else if (PlayerPrefs.GetInt ("TotalCoins") < Mag_Upgrade) 
			{
				insufficientFunds ();
			}

		}
		else if (vehicleIndex == 3) 
		{
			if (PlayerPrefs.GetInt ("TotalCoins") >= Mag_Upgrade && PlayerPrefs.GetInt ("MAG_slider4Value") < 100) 
			{
				PlayerPrefs.SetInt ("TotalCoins", PlayerPrefs.GetInt ("TotalCoins") - Mag_Upgrade);
				PlayerPrefs.SetInt ("carMAG4", PlayerPrefs.GetInt ("carMAG4")+2);
				MAG_slider.value = PlayerPrefs.GetInt ("MAG_slider4Value") + 20;
				PlayerPrefs.SetInt ("MAG_slider4Value", Mathf.RoundToInt(MAG_slider.value));
				PlayerPrefs.SetInt ("MAGpgradeCost4", Mag_Upgrade*2);

				successUpgrade ();
			}
			else if (PlayerPrefs.GetInt ("MAG_slider4Value") >= 100) {
				max_spec ();
			}
			else if (PlayerPrefs.GetInt ("TotalCoins") < Mag_Upgrade) 
			{
				insufficientFunds ();
			}

		}
		else if (vehicleIndex == 4) 
		{
			if (PlayerPrefs.GetInt ("TotalCoins") >= Mag_Upgrade && PlayerPrefs.GetInt ("MAG_slider5Value") < 100) 
			{
				PlayerPrefs.SetInt ("TotalCoins", PlayerPrefs.GetInt ("TotalCoins") - Mag_Upgrade);
				PlayerPrefs.SetInt ("carMAG5", PlayerPrefs.GetInt ("carMAG5")+2);
				MAG_slider.value = PlayerPrefs.GetInt ("MAG_slider5Value") + 20;
				PlayerPrefs.SetInt ("MAG_slider5Value", Mathf.RoundToInt(MAG_slider.value));
				PlayerPrefs.SetInt ("MAGpgradeCost5", Mag_Upgrade*2);

				successUpgrade ();
			}
			else if (PlayerPrefs.GetInt ("MAG_slider5Value") >= 100) {
				max_spec ();
			}
			else if (PlayerPrefs.GetInt ("TotalCoins") < Mag_Upgrade) 
			{
				insufficientFunds ();
			}	
		}
	}





	/// <summary>
	/// Same flow for the DShot stat: it adds 2 to carDshot per purchase and doubles the
	/// DshotupgradeCost key.
	/// </summary>
	public void increase_DshotEffect()
	{
		//100
		if (vehicleIndex == 0) 
		{
			// The level key capitalises DShot_slider while the stat and cost keys use Dshot; each
			// spelling must match its use in Start and Update.
			if (PlayerPrefs.GetInt ("TotalCoins") >= DShot_Upgrade && PlayerPrefs.GetInt ("DShot_slider1Value") < 100) 
			{
				PlayerPrefs.SetInt ("TotalCoins", PlayerPrefs.GetInt ("TotalCoins") - DShot_Upgrade);
				PlayerPrefs.SetInt ("carDshot1", PlayerPrefs.GetInt ("carDshot1")+2);
				DShot_slider.value = PlayerPrefs.GetInt ("DShot_slider1Value") + 20;
				PlayerPrefs.SetInt ("DShot_slider1Value", Mathf.RoundToInt(DShot_slider.value));
				PlayerPrefs.SetInt ("DshotupgradeCost1", DShot_Upgrade*2);

				successUpgrade ();
			}
			else if (PlayerPrefs.GetInt ("DShot_slider1Value") >= 100) {
				max_spec ();
			}
			else if (PlayerPrefs.GetInt ("TotalCoins") < DShot_Upgrade) 
			{
				insufficientFunds ();
			}

		}
		else if (vehicleIndex == 1) 
		{
			if (PlayerPrefs.GetInt ("TotalCoins") >= DShot_Upgrade && PlayerPrefs.GetInt ("DShot_slider2Value") < 100) 
			{
				PlayerPrefs.SetInt ("TotalCoins", PlayerPrefs.GetInt ("TotalCoins") - DShot_Upgrade);
				PlayerPrefs.SetInt ("carDshot2", PlayerPrefs.GetInt ("carDshot2")+2);
				DShot_slider.value = PlayerPrefs.GetInt ("DShot_slider2Value") + 20;
				PlayerPrefs.SetInt ("DShot_slider2Value", Mathf.RoundToInt(DShot_slider.value));
				PlayerPrefs.SetInt ("DshotupgradeCost2", DShot_Upgrade*2);

				successUpgrade ();
			}
			else if (PlayerPrefs.GetInt ("DShot_slider2Value") >= 100) {
				max_spec ();
			}
			else if (PlayerPrefs.GetInt ("TotalCoins") < DShot_Upgrade) 
			{
				insufficientFunds ();
			}
		}
		else if (vehicleIndex == 2) 
		{
			if (PlayerPrefs.GetInt ("TotalCoins") >= DShot_Upgrade && PlayerPrefs.GetInt ("DShot_slider3Value") < 100) 
			{
				PlayerPrefs.SetInt ("TotalCoins", PlayerPrefs.GetInt ("TotalCoins") - DShot_Upgrade);
				PlayerPrefs.SetInt ("carDshot3", PlayerPrefs.GetInt ("carDshot3")+2);
				DShot_slider.value = PlayerPrefs.GetInt ("DShot_slider3Value") + 20;
				PlayerPrefs.SetInt ("DShot_slider3Value", Mathf.RoundToInt(DShot_slider.value));
				PlayerPrefs.SetInt ("DshotupgradeCost3", DShot_Upgrade*2);

				successUpgrade ();
			}
			else if (PlayerPrefs.GetInt ("DShot_slider3Value") >= 100) {
				max_spec ();
			}
			else if (PlayerPrefs.GetInt ("TotalCoins") < DShot_Upgrade) 
			{
				insufficientFunds ();
			}	
		}
		else if (vehicleIndex == 3) 
		{
			if (PlayerPrefs.GetInt ("TotalCoins") >= DShot_Upgrade && PlayerPrefs.GetInt ("DShot_slider4Value") < 100) 
			{
				PlayerPrefs.SetInt ("TotalCoins", PlayerPrefs.GetInt ("TotalCoins") - DShot_Upgrade);
				PlayerPrefs.SetInt ("carDshot4", PlayerPrefs.GetInt ("carDshot4")+2);
				DShot_slider.value = PlayerPrefs.GetInt ("DShot_slider4Value") + 20;
				PlayerPrefs.SetInt ("DShot_slider4Value", Mathf.RoundToInt(DShot_slider.value));
				PlayerPrefs.SetInt ("DshotupgradeCost4", DShot_Upgrade*2);

				successUpgrade ();
			}
			else if (PlayerPrefs.GetInt ("DShot_slider4Value") >= 100) {
				max_spec ();
			}
			else if (PlayerPrefs.GetInt ("TotalCoins") < DShot_Upgrade) 
			{
				insufficientFunds ();
			}

		}
		else if (vehicleIndex == 4) 
		{
			if (PlayerPrefs.GetInt ("TotalCoins") >= DShot_Upgrade && PlayerPrefs.GetInt ("DShot_slider5Value") < 100) 
			{
				PlayerPrefs.SetInt ("TotalCoins", PlayerPrefs.GetInt ("TotalCoins") - DShot_Upgrade);
				PlayerPrefs.SetInt ("carDshot5", PlayerPrefs.GetInt ("carDshot5")+2);
				DShot_slider.value = PlayerPrefs.GetInt ("DShot_slider5Value") + 20;
				PlayerPrefs.SetInt ("DShot_slider5Value", Mathf.RoundToInt(DShot_slider.value));
				PlayerPrefs.SetInt ("DshotupgradeCost5", DShot_Upgrade*2);

				successUpgrade ();
			}
			else if (PlayerPrefs.GetInt ("DShot_slider5Value") >= 100) {
				max_spec ();
			}
			else if (PlayerPrefs.GetInt ("TotalCoins") < DShot_Upgrade) 
			{
				insufficientFunds ();
			}
		}
	}




	/// <summary>
	/// Same flow for the shield stat, adding 2 to carShield per purchase; the level and cost keys
	/// start with a capital S (Shield_slider, ShieldupgradeCost) although the field names do not.
	/// </summary>
	public void increase_ShieldEffect()
	{
		//100
		if (vehicleIndex == 0) 
		{
			if (PlayerPrefs.GetInt ("TotalCoins") >= shield_Upgrade && PlayerPrefs.GetInt ("Shield_slider1Value") < 100) 
			{
				PlayerPrefs.SetInt ("TotalCoins", PlayerPrefs.GetInt ("TotalCoins") - shield_Upgrade);
				PlayerPrefs.SetInt ("carShield1", PlayerPrefs.GetInt ("carShield1")+2);
				shield_slider.value = PlayerPrefs.GetInt ("Shield_slider1Value") + 20;
				PlayerPrefs.SetInt ("Shield_slider1Value", Mathf.RoundToInt(shield_slider.value));
				PlayerPrefs.SetInt ("ShieldupgradeCost1", shield_Upgrade*2);

				successUpgrade ();
			}
			else if (PlayerPrefs.GetInt ("Shield_slider1Value") >= 100) {
				max_spec ();
			}
			else if (PlayerPrefs.GetInt ("TotalCoins") < shield_Upgrade) 
			{
				insufficientFunds ();
			}
		}
		else if (vehicleIndex == 1) 
		{
			if (PlayerPrefs.GetInt ("TotalCoins") >= shield_Upgrade && PlayerPrefs.GetInt ("Shield_slider2Value") < 100) 
			{
				PlayerPrefs.SetInt ("TotalCoins", PlayerPrefs.GetInt ("TotalCoins") - shield_Upgrade);
				PlayerPrefs.SetInt ("carShield2", PlayerPrefs.GetInt ("carShield2")+2);
				shield_slider.value = PlayerPrefs.GetInt ("Shield_slider2Value") + 20;
				PlayerPrefs.SetInt ("Shield_slider2Value", Mathf.RoundToInt(shield_slider.value));
				PlayerPrefs.SetInt ("ShieldupgradeCost2", shield_Upgrade*2);

				successUpgrade ();
			}
			else if (PlayerPrefs.GetInt ("Shield_slider2Value") >= 100) {
				max_spec ();
			}
			else if (PlayerPrefs.GetInt ("TotalCoins") < shield_Upgrade) 
			{
				insufficientFunds ();
			}

		}
		else if (vehicleIndex == 2) 
		{
			if (PlayerPrefs.GetInt ("TotalCoins") >= shield_Upgrade && PlayerPrefs.GetInt ("Shield_slider3Value") < 100) 
			{
				PlayerPrefs.SetInt ("TotalCoins", PlayerPrefs.GetInt ("TotalCoins") - shield_Upgrade);
				PlayerPrefs.SetInt ("carShield3", PlayerPrefs.GetInt ("carShield3")+2);
				shield_slider.value = PlayerPrefs.GetInt ("Shield_slider3Value") + 20;
				PlayerPrefs.SetInt ("Shield_slider3Value", Mathf.RoundToInt(shield_slider.value));
				PlayerPrefs.SetInt ("ShieldupgradeCost3", shield_Upgrade*2);

				successUpgrade ();
			}
			else if (PlayerPrefs.GetInt ("Shield_slider3Value") >= 100) {
				max_spec ();
			}
			else if (PlayerPrefs.GetInt ("TotalCoins") < shield_Upgrade) 
			{
				insufficientFunds ();
			}
		}
		else if (vehicleIndex == 3) 
		{
			if (PlayerPrefs.GetInt ("TotalCoins") >= shield_Upgrade && PlayerPrefs.GetInt ("Shield_slider4Value") < 100) 
			{
				PlayerPrefs.SetInt ("TotalCoins", PlayerPrefs.GetInt ("TotalCoins") - shield_Upgrade);
				PlayerPrefs.SetInt ("carShield4", PlayerPrefs.GetInt ("carShield4")+2);
				shield_slider.value = PlayerPrefs.GetInt ("Shield_slider4Value") + 20;
				PlayerPrefs.SetInt ("Shield_slider4Value", Mathf.RoundToInt(shield_slider.value));
				PlayerPrefs.SetInt ("ShieldupgradeCost4", shield_Upgrade*2);

				successUpgrade ();
			}
			else if (PlayerPrefs.GetInt ("Shield_slider4Value") >= 100) {
				max_spec ();
			}
			else if (PlayerPrefs.GetInt ("TotalCoins") < shield_Upgrade) 
			{
				insufficientFunds ();
			}	
		}
		else if (vehicleIndex == 4) 
		{
			if (PlayerPrefs.GetInt ("TotalCoins") >= shield_Upgrade && PlayerPrefs.GetInt ("Shield_slider5Value") < 100) 
			{
				PlayerPrefs.SetInt ("TotalCoins", PlayerPrefs.GetInt ("TotalCoins") - shield_Upgrade);
				PlayerPrefs.SetInt ("carShield5", PlayerPrefs.GetInt ("carShield5")+2);
				shield_slider.value = PlayerPrefs.GetInt ("Shield_slider5Value") + 20;
				PlayerPrefs.SetInt ("Shield_slider5Value", Mathf.RoundToInt(shield_slider.value));
				PlayerPrefs.SetInt ("ShieldupgradeCost5", shield_Upgrade*2);

				successUpgrade ();
			}
			else if (PlayerPrefs.GetInt ("Shield_slider5Value") >= 100) {
				max_spec ();
			}
			else if (PlayerPrefs.GetInt ("TotalCoins") < shield_Upgrade) 
			{
				insufficientFunds ();
			}
		}	
	}








	/// <summary>
	/// Plays the click sound and loads the scene named "Vehicle SelectionNew" by name, which
	/// requires that scene to be in the build settings.
	/// </summary>
	public void BackTo()
	{
		sound.Play ();
		Application.LoadLevel ("Vehicle SelectionNew");
	}

	/// <summary>
	/// Shows the loading screen first, so it stays visible through the two-second wait in
	/// loadingWait that ends in the level load.
	/// </summary>
	public void MoveToPlay()
	{
		sound.Play ();
		loadingScreen.SetActive (true);
		StartCoroutine (loadingWait());
	}












	/// <summary>
	/// Shared success feedback for the four upgrade handlers: plays this GameObject's AudioSource
	/// and shows a green message for about a second.
	/// </summary>
	void successUpgrade()
	{
		GetComponent<AudioSource> ().Play ();

		ErrorText.gameObject.SetActive (true);
		ErrorText.color = Color.green;

		ErrorText.text = "Successfull Upgrade";
		// Each call starts its own timer, so when messages come in quick succession, an earlier
		// timer can hide a newer message before its own second has passed.
		StartCoroutine ("hideText");
	}

	/// <summary>
	/// Red refusal used when the chosen stat's saved level is already 100 or more; no coins are
	/// spent and nothing is written.
	/// </summary>
	void max_spec()
	{
		ErrorText.gameObject.SetActive (true);
		ErrorText.color = Color.red;

		ErrorText.text = "You already have Max. Specs";
		StartCoroutine ("hideText");
	}



	/// <summary>
	/// Red refusal shown when the balance is below the price; nothing is written to PlayerPrefs on
	/// this path.
	/// </summary>
	void insufficientFunds()
	{
		ErrorText.gameObject.SetActive (true);
		ErrorText.color = Color.red;

		ErrorText.text = "Insufficient Funds";
		StartCoroutine ("hideText");
	}



	/// <summary>
	/// Waits one second of scaled game time, then deactivates the status text's GameObject; each
	/// message method reactivates it, so the text is hidden between messages.
	/// </summary>
	IEnumerator hideText()
	{
		yield return new WaitForSeconds (1);
		ErrorText.gameObject.SetActive (false);
	}

	/// <summary>
	/// Runs after MoveToPlay has shown the loading screen and loads one level at random after two
	/// seconds of scaled time.
	/// </summary>
	IEnumerator loadingWait()
	{
		yield return new WaitForSeconds (2);

		// Random.Range with int arguments excludes the upper bound, so val runs from 0 to 5 and
		// every entry can be chosen; a draw of 3, for example, loads MainThree.
		int val = Random.Range (0,scenes.Length);
		Application.LoadLevel (scenes[val]);
	}
}
