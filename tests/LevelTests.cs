/*
 * Runs gameController, CarSpawner and DestroyByTime for frames of set length, driving them through
 * the static CarController.distance and reading static speeds, bolt damage, boss flags and the
 * "bossNo" pref. It checks damage per weapon, the speed steps and boss warning as distance grows,
 * which boss spawns at 400 and how bossNo advances and wraps, and where each traffic kind spawns
 * from.
 */
using UnityEngine;
using Xunit;

public class LevelTests : Hosted
{
	gameController Level()
	{
		gameController level = Scene<gameController>();
		// The six boss prefabs are tagged Boss so the one spawned clone can be found; its name
		// tells which index was used.
		level.Boss = new GameObject[6];
		for (int i = 0; i < level.Boss.Length; i++)
		{
			level.Boss[i] = Host.Prefab("Boss" + i);
			level.Boss[i].tag = "Boss";
		}
		return level;
	}

	[Fact]
	public void LevelSpeedsUpWarnsAndEndsWithOneBoss()
	{
		PlayerPrefs.SetInt("BulletSelected", 3);
		PlayerPrefs.SetInt("bossNo", 2);
		gameController level = Level();
		new GameObject("Player").AddComponent<CarController>();
		Host.Frame(0.1f);
		Assert.Equal(120, gameController.boltDamage);
		float warnedAt = -1f;
		// Up to 2000 frames of 0.1 s run until isBoss is set, noting the distance when the warning
		// first shows, expected a little before 400.
		for (int i = 0; i < 2000 && !gameController.isBoss; i++)
		{
			Host.Frame(0.1f);
			if (warnedAt < 0f && level.bossWarningImage.activeSelf)
				warnedAt = CarController.distance;
		}
		Assert.InRange(warnedAt, 386.6f, 393.4f);
		Assert.InRange(CarController.distance, 400f, 401f);
		// By the boss the track speed is 0.6 over its constant and enemy spawning is off.
		Assert.Equal(TrackMove.consTrackSpeed + 0.6f, TrackMove.TrackSpeed, 4);
		Assert.False(level.EnemySpawn.activeSelf);
		Host.Frames(10, 0.1f);
		GameObject boss = Assert.Single(GameObject.FindGameObjectsWithTag("Boss"));
		Assert.Equal("Boss2(Clone)", boss.name);

		UIManager.showEnd = false;
		gameController.bossIsDead = true;
		Host.Frame(0.1f);
		Assert.Equal(3, PlayerPrefs.GetInt("bossNo"));
		Assert.True(UIManager.showEnd);
	}

	[Theory]
	[InlineData(0, 40)]
	[InlineData(1, 50)]
	[InlineData(2, 80)]
	[InlineData(4, 160)]
	[InlineData(5, 7)]
	public void ChosenWeaponSetsBoltDamage(int weapon, int damage)
	{
		// boltDamage is static; it starts at 7 so weapon 5 is seen to leave it unchanged.
		gameController.boltDamage = 7;
		PlayerPrefs.SetInt("BulletSelected", weapon);
		Level();
		Host.Frame(0.1f);
		Assert.Equal(damage, gameController.boltDamage);
	}

	[Theory]
	[InlineData(5, 5)]
	[InlineData(6, 0)]
	public void SavedBossWrapsAtSix(int saved, int boss)
	{
		// A saved 6 reads back as 0 on the first frame, so indices stay within the six prefabs.
		PlayerPrefs.SetInt("bossNo", saved);
		Level();
		Host.Frame(0.1f);
		Assert.Equal(boss, PlayerPrefs.GetInt("bossNo"));
		CarController.distance = 400f;
		Host.Frame(0.1f);
		Assert.Equal("Boss" + boss + "(Clone)", Assert.Single(GameObject.FindGameObjectsWithTag("Boss")).name);
	}

	[Fact]
	public void SpeedStepsOnceAFrame()
	{
		Level();
		Host.Frame(0.1f);
		// One frame at 300 adds 0.1 to the track speed and 0.4 to the enemy speed; five more
		// frames bring the track only to +0.4, not +0.6.
		CarController.distance = 300f;
		Host.Frame(0.1f);
		Assert.Equal(TrackMove.consTrackSpeed + 0.1f, TrackMove.TrackSpeed, 4);
		Assert.Equal(EnemyCarMove.consEnemySpeed + 0.4f, EnemyCarMove.enemySpeed, 4);
		Host.Frames(5, 0.1f);
		Assert.Equal(TrackMove.consTrackSpeed + 0.4f, TrackMove.TrackSpeed, 4);
	}

	CarSpawner Traffic(params GameObject[] cars)
	{
		CarSpawner traffic = Scene<CarSpawner>();
		traffic.cars = cars;
		traffic.maxPos = 2f;
		// A 1 s delay with 1 s frames gives about one spawn a tick; 20 ticks yield 14 to 20 cars
		// within maxPos of x 0.
		traffic.delayTimer = 1f;
		traffic.indicationSign = Prefab("Sign");
		traffic.transform.position = new Vector3(0f, -3f, 0f);
		return traffic;
	}

	[Fact]
	public void TrafficSpawnsEnemyCarsOnTheRoadEachTick()
	{
		CarController.distance = 0f;
		Traffic(Prefab("Enemy Car"));
		Host.Frame(0.5f);
		Assert.Empty(GameObject.FindGameObjectsWithTag("Enemy Car"));
		Host.Frames(20, 1f);
		GameObject[] cars = GameObject.FindGameObjectsWithTag("Enemy Car");
		Assert.InRange(cars.Length, 14, 20);
		foreach (GameObject car in cars)
		{
			Assert.InRange(car.transform.position.x, -2f, 2f);
			Assert.Equal(-3f, car.transform.position.y);
		}
	}

	[Theory]
	[InlineData("Enemy Truck", 30f)]
	[InlineData("Missile", 90f)]
	[InlineData("bigBus", 100f)]
	[InlineData("dollarCar", 120f)]
	[InlineData("redBird", 150f)]
	[InlineData("Stone", 150f)]
	public void EachKindSpawnsFromItsDistance(string tag, float from)
	{
		Traffic(Prefab(tag));
		// Half a unit short of a kind's distance, 40 s bring none of it; at the distance, 40 s
		// bring at least one.
		CarController.distance = from - 0.5f;
		Host.Frames(40, 1f);
		Assert.Empty(GameObject.FindGameObjectsWithTag(tag));
		CarController.distance = from;
		Host.Frames(40, 1f);
		Assert.NotEmpty(GameObject.FindGameObjectsWithTag(tag));
	}

	[Fact]
	public void MissileComesWithItsSignStoneFallsFromAboveBirdComesFromTheRight()
	{
		CarController.distance = 150f;
		// The Tree prefab is listed with the others but must never appear.
		Traffic(Prefab("Missile"), Prefab("Stone"), Prefab("redBird"), Prefab("Tree"));
		Host.Frames(100, 1f);
		GameObject[] missiles = GameObject.FindGameObjectsWithTag("Missile");
		GameObject[] signs = GameObject.FindGameObjectsWithTag("Sign");
		Assert.NotEmpty(missiles);
		Assert.Equal(missiles.Length, signs.Length);
		for (int i = 0; i < missiles.Length; i++)
		{
			Assert.Equal(27f, missiles[i].transform.position.y);
			Assert.Equal(-7f, signs[i].transform.position.y);
			Assert.Equal(missiles[i].transform.position.x, signs[i].transform.position.x);
		}
		GameObject[] stones = GameObject.FindGameObjectsWithTag("Stone");
		Assert.NotEmpty(stones);
		foreach (GameObject stone in stones)
			Assert.Equal(37f, stone.transform.position.y);
		GameObject[] birds = GameObject.FindGameObjectsWithTag("redBird");
		Assert.NotEmpty(birds);
		foreach (GameObject bird in birds)
		{
			Assert.Equal(4.7f, bird.transform.position.x, 4);
			Assert.InRange(bird.transform.position.y, 0f, 2.5f);
		}
		Assert.Empty(GameObject.FindGameObjectsWithTag("Tree"));
	}

	[Fact]
	public void DestroyByTimeRemovesItsObjectAfterItsLifeTime()
	{
		DestroyByTime timed = Scene<DestroyByTime>();
		timed.lifeTime = 1.5f;
		// Fifteen frames reach the 1.5 s lifetime and leave the object; the sixteenth removes it.
		Host.Frames(15, 0.1f);
		Assert.True(timed.gameObject);
		Host.Frame(0.1f);
		Assert.False(timed.gameObject);
	}
}
