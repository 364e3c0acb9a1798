/*
 * Drives the splash bar, three selection screens, the coins label, the screenshot key and the
 * layout helpers. Screens are clicked through the main camera at the spots Scene gives their
 * button objects. They are checked through text mesh labels, dialog heights after their slides,
 * PlayerPrefs and the level that gets loaded.
 */
using System;
using System.IO;
using UnityEngine;
using Xunit;

public class ScreenTests : Hosted
{
	[Fact]
	public void SplashBarFillsThenLoadsTheNextLevel()
	{
		slpashScreenBar splash = Scene<slpashScreenBar>();
		Host.Frames(15, 0.5f);
		// After 7.5 s of frames the bar reads 15/16, so it fills over 8 s; the sixteenth
		// half-second frame loads level 1 and removes the splash.
		Assert.Equal(0.9375f, splash.bar.value, 4);
		Assert.Equal(0, Application.loadedLevel);
		Host.Frame(0.5f);
		Assert.Equal(1, Application.loadedLevel);
		Assert.False(splash);
	}

	[Fact]
	public void VehicleSelectionBuysAVehicleSelectsItAndOpensTheGarage()
	{
		PlayerPrefs.SetInt("TotalCoins", 600);
		VehicleSelection screen = Scene<VehicleSelection>();
		// Scene leaves array and value fields alone, so the list and the prices are set here.
		screen.List = Objects("Vehicle", 3);
		screen.Vehicle2Price = screen.Vehicle3Price = 500;
		Host.Frame(0.1f);
		// The starting label puts the dollar sign first, while the one after a purchase puts it
		// last.
		Assert.Equal(" $600 ", Label(screen.totalEarningTxt));
		Assert.False(screen.leftButton.activeSelf);

		Click(screen.rightButton);
		Assert.True(screen.List[1].activeSelf);
		Assert.True(screen.lockedImage.activeSelf);
		Click(screen.selectButton);
		// Eleven frames let the unlock dialog finish sliding in to y -1.5.
		Host.Frames(11, 0.1f);
		Assert.Equal(-1.5f, screen.unlockDialog.transform.position.y, 4);
		Click(screen.unlockDialogYesButton);
		// Buying the 500 vehicle from 600 leaves 100 and sets Vehicle2 to 1; only the select after
		// that saves 2 as the vehicle.
		Assert.Equal(100, PlayerPrefs.GetInt("TotalCoins"));
		Assert.Equal(1, PlayerPrefs.GetInt("Vehicle2"));
		Assert.Equal(" 100 $", Label(screen.totalEarningTxt));
		Click(screen.selectButton);
		Assert.Equal(2, PlayerPrefs.GetInt("Vehicle"));
		Assert.False(screen.lockedImage.activeSelf);

		Click(screen.rightButton);
		// On the last of three entries the right button is hidden.
		Assert.False(screen.rightButton.activeSelf);
		Click(screen.leftButton);
		Click(screen.upgradeButton);
		Assert.Equal("Upgrade", Application.loadedLevelName);
		Assert.False(screen);
	}

	[Fact]
	public void NewerVehicleSelectionShowsAnAdTheCoinsAndAPassingNote()
	{
		OnAndroidWithAdmobInter();
		PlayerPrefs.SetInt("TotalCoins", 600);
		VehicleSelection1 screen = Scene<VehicleSelection1>();
		screen.List = Objects("Vehicle", 3);
		Host.Frames(4, 0.1f);
		// The ad is shown within four frames of the screen starting.
		Assert.Equal(1, Logged("Admob showInterstitial"));
		Assert.Equal(" 600", screen.totalCoinsText.text);

		Click(screen.selectButton);
		Assert.Equal(1, PlayerPrefs.GetInt("Vehicle"));
		Assert.Equal("Vehical Selected", Label(screen.showText));
		// The note stays through frame 19 and hides on frame 20, two seconds after the select.
		Host.Frames(19, 0.1f);
		Assert.True(screen.showText.activeSelf);
		Host.Frame(0.1f);
		Assert.False(screen.showText.activeSelf);
	}

	[Fact]
	public void WeaponSelectionShowsTheVehicleBuysAWeaponSelectsItAndEscapes()
	{
		PlayerPrefs.SetInt("Vehicle", 2);
		PlayerPrefs.SetInt("TotalCoins", 600);
		CarBulletSelect screen = Scene<CarBulletSelect>();
		screen.carss = Objects("Vehicle", 3);
		screen.bulletList = Objects("Weapon", 3);
		screen.Bullet2Price = 500;
		Host.Frame(0.1f);
		// Saved vehicle 2 turns on the second vehicle object, index 1.
		Assert.True(screen.carss[1].activeSelf);
		Assert.False(screen.UpButton.activeSelf);

		Click(screen.DownButton);
		Assert.True(screen.lockedImage.activeSelf);
		Click(screen.selectButton);
		Host.Frames(11, 0.1f);
		Assert.Equal(-1.57f, screen.unlockDialog.transform.position.y, 4);
		Click(screen.unlockDialogYesButton);
		Assert.Equal(100, PlayerPrefs.GetInt("TotalCoins"));
		Click(screen.selectButton);
		Assert.Equal(2, PlayerPrefs.GetInt("BulletSelected"));
		Assert.Equal("Weapon Selected Successfully", Label(screen.showText));

		Host.Press(KeyCode.Escape);
		Host.Frame(0.1f);
		Assert.Equal("FirstMain", Application.loadedLevelName);
	}

	public static TheoryData<Type, string, string, string, string> Selections = new TheoryData<Type, string, string, string, string>
	{
		{ typeof(VehicleSelection), "rightButton", "List", "Vehicle2Price", "Vehicle" },
		{ typeof(VehicleSelection1), "rightButton", "List", "Vehicle2Price", "Vehicle" },
		{ typeof(CarBulletSelect), "DownButton", "bulletList", "Bullet2Price", "BulletSelected" },
	};

	[Theory, MemberData(nameof(Selections))]
	public void UnlockNeedsCoinsAboveThePriceAndALockedSelectSavesNothing(Type type, string next, string list, string price, string saved)
	{
		PlayerPrefs.SetInt("TotalCoins", 500);
		MonoBehaviour screen = Scene(type);
		type.GetField(list).SetValue(screen, Objects("Entry", 3));
		type.GetField(price).SetValue(screen, 500);
		// CarBulletSelect also reads a vehicle list, which Scene does not fill.
		if (screen is CarBulletSelect weapons)
			weapons.carss = Objects("Vehicle", 1);
		Host.Frame(0.1f);
		Click(Field(screen, next));
		Click(Field(screen, "selectButton"));
		Host.Frames(11, 0.1f);
		// With coins equal to the price the cash dialog comes down and the unlock dialog stays up,
		// and the yes button then takes nothing: coins must exceed the price.
		Assert.True(Field(screen, "cashDialog").transform.position.y <= 0f);
		Assert.True(Field(screen, "unlockDialog").transform.position.y >= 3f);
		Click(Field(screen, "unlockDialogYesButton"));
		Assert.Equal(500, PlayerPrefs.GetInt("TotalCoins"));

		PlayerPrefs.SetInt("TotalCoins", 501);
		Click(Field(screen, "selectButton"));
		Host.Frames(11, 0.1f);
		Assert.True(Field(screen, "unlockDialog").transform.position.y <= 0f);
		// With 501 the unlock dialog comes down, but selecting the still locked entry saves
		// nothing.
		Assert.Equal(0, PlayerPrefs.GetInt(saved));

		Click(Field(screen, "backButton"));
		Assert.Equal("FirstMain", Application.loadedLevelName);
	}

	[Fact]
	public void CoinsLabelShowsTheTotal()
	{
		PlayerPrefs.SetInt("TotalCoins", 250);
		SelectionUIManager coins = Scene<SelectionUIManager>();
		Host.Frame(0.1f);
		Assert.Equal(" 250", coins.coinText.text);
	}

	[Fact]
	public void ReturnKeySavesNumberedScreenshots()
	{
		string before = Directory.GetCurrentDirectory();
		// Screenshots land in the working directory, so a temporary folder is made current, then
		// restored and deleted whatever happens.
		string folder = Directory.CreateTempSubdirectory().FullName;
		Directory.SetCurrentDirectory(folder);
		try
		{
			Scene<ScreenCap>();
			Host.Press(KeyCode.Return);
			Host.Frame(0.1f);
			Host.Frame(0.1f);
			Host.Press(KeyCode.Return);
			Host.Frame(0.1f);
			string[] files = Array.ConvertAll(Directory.GetFiles(folder), Path.GetFileName);
			Array.Sort(files);
			Assert.Equal(new[] { "Screen0.png", "Screen1.png" }, files);
		}
		finally
		{
			Directory.SetCurrentDirectory(before);
			Directory.Delete(folder, true);
		}
	}

	[Fact]
	public void LayoutCoordinatesMapToTheScreen()
	{
		Screen.width = 1600;
		Screen.height = 960;
		Assert.Equal(800f, Utils.getX(400f), 3);
		Assert.Equal(240f, Utils.getY(120f), 3);
	}
}
