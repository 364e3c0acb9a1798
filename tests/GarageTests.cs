/*
 * Exercises the UpgradeUI garage through PlayerPrefs: coins in "TotalCoins", the chosen vehicle in
 * "Vehicle", and per-vehicle keys for each stat, its bar and its price. Each purchase is checked
 * by coins taken, values saved, the next price and the ErrorText message; the drone unlock and the
 * scene loads are checked too.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class GarageTests : Hosted
{
	UpgradeUI Garage(int vehicle, int coins)
	{
		PlayerPrefs.SetInt("Vehicle", vehicle);
		PlayerPrefs.SetInt("TotalCoins", coins);
		UpgradeUI garage = Scene<UpgradeUI>();
		// Scene leaves array fields unset, so five inactive vehicle objects are made here for the
		// garage to turn the saved one on.
		garage.carss = Objects("Vehicle", 5);
		// A maximum of 100 keeps the sliders from clamping values up to the cap.
		foreach (Slider bar in new[] { garage.health_slider, garage.HP_slider, garage.MAG_slider, garage.DShot_slider, garage.shield_slider })
			bar.maxValue = 100f;
		return garage;
	}

	[Fact]
	public void GarageRestoresBarsSellsArmourAndTheDroneThenPlays()
	{
		PlayerPrefs.SetInt("HealthSlider1Value", 40);
		UpgradeUI garage = Garage(1, 1000);
		Host.Frame(0.1f);
		Assert.True(garage.carss[0].activeSelf);
		Assert.Equal(40f, garage.health_slider.value);
		Assert.Equal(" 1000", garage.totalCoins.text);
		// The first armour price is 50; the doubled price shows in the label only on the next
		// frame.
		Assert.Equal("50", garage.up_healthy.text);

		garage.UpgradeCarArmor();
		Assert.Equal(950, PlayerPrefs.GetInt("TotalCoins"));
		Assert.Equal(100, PlayerPrefs.GetInt("car1health"));
		Assert.Equal(60, PlayerPrefs.GetInt("HealthSlider1Value"));
		Assert.Equal("Successfull Upgrade", garage.ErrorText.text);
		Assert.Equal(Color.green, garage.ErrorText.color);
		Host.Frame(0.1f);
		Assert.Equal("100", garage.up_healthy.text);
		Host.Frames(9, 0.1f);
		Assert.False(garage.ErrorText.gameObject.activeSelf);

		garage.unlockDrone();
		Host.Frame(0.1f);
		Assert.Equal(450, PlayerPrefs.GetInt("TotalCoins"));
		Assert.Same(garage.unlockedImage, garage.unlockDroneButton.image.overrideSprite);

		garage.MoveToPlay();
		Assert.True(garage.loadingScreen.activeSelf);
		// The level loads on the twentieth frame, two seconds after MoveToPlay, picked from six
		// Main scenes.
		Host.Frames(19, 0.1f);
		Assert.Null(Application.loadedLevelName);
		Host.Frame(0.1f);
		Assert.Contains(Application.loadedLevelName, new[] { "Main", "MainOne", "MainTwo", "MainThree", "MainFour", "MainFive" });
	}

	[Theory]
	[InlineData("UpgradeCarArmor", 2, "HealthSlider2Value", "HealthUpgradeCost2", "car2health", 100)]
	[InlineData("increase_HPEffect", 3, "HPslider3Value", "HPUpgradeCost3", "carHP3", 50)]
	[InlineData("increase_MagEffect", 4, "MAG_slider4Value", "MAGpgradeCost4", "carMAG4", 2)]
	[InlineData("increase_DshotEffect", 5, "DShot_slider5Value", "DshotupgradeCost5", "carDshot5", 2)]
	[InlineData("increase_ShieldEffect", 1, "Shield_slider1Value", "ShieldupgradeCost1", "carShield1", 2)]
	public void EachStatSellsPerVehicleAtADoublingPriceUpToTheCap(string buy, int vehicle, string bar, string price, string stat, int step)
	{
		UpgradeUI garage = Garage(vehicle, 149);
		Host.Frame(0.1f);
		void Press()
		{
			// Purchases are found by name through reflection, so each listed method must stay
			// public under this exact name.
			typeof(UpgradeUI).GetMethod(buy).Invoke(garage, null);
			Host.Frame(0.1f);
		}
		// 149 coins less the first price of 50 leave 99, and the price doubles to 100, so the next
		// press fails.
		Press();
		Assert.Equal(99, PlayerPrefs.GetInt("TotalCoins"));
		Assert.Equal(step, PlayerPrefs.GetInt(stat));
		Assert.Equal(20, PlayerPrefs.GetInt(bar));
		Assert.Equal(100, PlayerPrefs.GetInt(price));
		Press();
		Assert.Equal("Insufficient Funds", garage.ErrorText.text);
		Assert.Equal(99, PlayerPrefs.GetInt("TotalCoins"));

		PlayerPrefs.SetInt("TotalCoins", 1000);
		PlayerPrefs.SetInt(bar, 90);
		Press();
		// From 90 a purchase stops at the cap of 100 yet still charges the full 100.
		Assert.Equal(100, PlayerPrefs.GetInt(bar));
		Assert.Equal(900, PlayerPrefs.GetInt("TotalCoins"));
		Press();
		Assert.Equal("You already have Max. Specs", garage.ErrorText.text);
		Assert.Equal(Color.red, garage.ErrorText.color);
		PlayerPrefs.SetInt("TotalCoins", 0);
		// The cap is checked before coins, so zero coins still get the cap message, and refused
		// presses leave the price at 200.
		Press();
		Assert.Equal("You already have Max. Specs", garage.ErrorText.text);
		Assert.Equal(200, PlayerPrefs.GetInt(price));
	}

	[Fact]
	public void GarageWithNoSavedVehicleSellsForTheFirst()
	{
		// Vehicle 0 is treated as vehicle 1, so the keys ending in 1 are used.
		UpgradeUI garage = Garage(0, 100);
		Host.Frame(0.1f);
		Assert.Equal("50", garage.up_healthy.text);
		garage.UpgradeCarArmor();
		Assert.Equal(50, PlayerPrefs.GetInt("TotalCoins"));
		Assert.Equal(100, PlayerPrefs.GetInt("car1health"));
	}

	[Fact]
	public void DroneIsBoughtOnceForFiveHundred()
	{
		UpgradeUI garage = Garage(3, 999);
		Host.Frame(0.1f);
		garage.unlockDrone();
		Assert.Equal("Successfully Activated", garage.ErrorText.text);
		Assert.Equal(499, PlayerPrefs.GetInt("TotalCoins"));
		Assert.Equal(1, PlayerPrefs.GetInt("car3Drone"));
		garage.unlockDrone();
		Assert.Equal("Drone Already Unlocked", garage.ErrorText.text);
		Assert.Equal(499, PlayerPrefs.GetInt("TotalCoins"));
		PlayerPrefs.SetInt("car3Drone", 0);
		garage.unlockDrone();
		Assert.Equal("Insufficient Funds", garage.ErrorText.text);

		garage.BackTo();
		Assert.Equal("Vehicle SelectionNew", Application.loadedLevelName);
	}
}
