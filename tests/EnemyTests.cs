/*
 * Builds an enemy shootingCar or a DroneController with its prefabs set, runs frames of 0.1 s and
 * counts objects by tag. These counts check aim, burst fire, damage from bolts, knockback and
 * death, while health, the health bar's scale and the canvas are read after each hit.
 */
using UnityEngine;
using Xunit;

public class EnemyTests : Hosted
{
	shootingCar Enemy(int health)
	{
		// isDead is static and outlives a test, so each enemy starts with a living player; the
		// burst test later sets it true.
		CarController.isDead = false;
		GameObject player = new GameObject("Player");
		player.tag = "Player";
		// From the enemy at the origin, a player at (3, 3) gives the expected 45-degree aim.
		player.transform.position = new Vector3(3f, 3f, 0f);
		shootingCar enemy = Scene<shootingCar>();
		enemy.gameObject.AddComponent<Rigidbody2D>();
		enemy.health = health;
		enemy.takeDamage = 30;
		enemy.turnSpeed = 100f;
		enemy.carBulletDelay = 2f;
		enemy.CarBullet = Prefab("EnemyBolt");
		enemy.Explosion = Prefab("Explosion");
		enemy.rewardCoin = Prefab("Coin");
		enemy.rewardCoin.AddComponent<Rigidbody2D>();
		enemy.rewards = new[] { Prefab("Reward") };
		enemy.rewards[0].AddComponent<Rigidbody2D>();
		return enemy;
	}

	static void Hit(shootingCar enemy, string tag)
	{
		GameObject other = new GameObject(tag);
		other.tag = tag;
		// The hit comes as a trigger message carrying the other object's collider, and one frame
		// runs so its effects land before the asserts.
		enemy.gameObject.SendMessage("OnTriggerEnter2D", other.AddComponent<Collider2D>());
		Host.Frame(0.1f);
	}

	static int Count(string tag)
	{
		return GameObject.FindGameObjectsWithTag(tag).Length;
	}

	[Fact]
	public void EnemyCarAimsShootsAndDiesToBoltsWithAReward()
	{
		shootingCar enemy = Enemy(100);
		Host.Frame(0.1f);
		Quaternion aim = Quaternion.AngleAxis(45f, Vector3.forward);
		Assert.Equal(aim.z, enemy.trunk.rotation.z, 4);
		Assert.Equal(aim.w, enemy.trunk.rotation.w, 4);
		Assert.Equal(1, Count("EnemyBolt"));
		Assert.False(enemy.canvas.activeSelf);

		Hit(enemy, "Bolt");
		// At 30 damage a bolt, 100 becomes 70 and the bar scales to 70/100.
		Assert.Equal(70, enemy.health);
		Assert.Equal(0.7f, enemy.healthBar.transform.localScale.x, 4);
		Assert.True(enemy.canvas.activeSelf);
		Assert.Equal(0, Count("Bolt"));
		// Health then goes 40, 10 and to zero or below; the fifth bolt, meeting no health,
		// destroys the car and drops its reward, coin and explosion.
		for (int i = 0; i < 4; i++)
			Hit(enemy, "Bolt");
		Assert.False(enemy);
		Assert.Equal(1, Count("Reward"));
		Assert.Equal(1, Count("Coin"));
		Assert.Equal(1, Count("Explosion"));
	}

	[Fact]
	public void EnemyCarFiresBurstsOfThreeUntilThePlayerIsDead()
	{
		Enemy(100);
		// Counts are cumulative: three bolts by frame 11, still three at frame 30, and the next
		// burst from frame 31, with six by frame 41.
		Host.Frames(11, 0.1f);
		Assert.Equal(3, Count("EnemyBolt"));
		Host.Frames(19, 0.1f);
		Assert.Equal(3, Count("EnemyBolt"));
		Host.Frame(0.1f);
		Assert.Equal(4, Count("EnemyBolt"));
		Host.Frames(10, 0.1f);
		Assert.Equal(6, Count("EnemyBolt"));
		CarController.isDead = true;
		Host.Frames(50, 0.1f);
		Assert.Equal(6, Count("EnemyBolt"));
	}

	[Fact]
	public void OnlyABoltDestroysTheEnemyCarAndOnlyOnceItsHealthIsGone()
	{
		shootingCar enemy = Enemy(30);
		Host.Frame(0.1f);
		Hit(enemy, "Bolt");
		Assert.Equal(0, enemy.health);
		Assert.Equal(0f, enemy.healthBar.transform.localScale.x);
		Assert.True(enemy);
		Hit(enemy, "Player");
		Assert.True(enemy);
		Hit(enemy, "Bolt");
		Assert.False(enemy);
	}

	[Fact]
	public void EnemyCarIsKnockedBackByTrafficAndDestroyedByAStone()
	{
		shootingCar enemy = Enemy(100);
		Host.Frame(0.1f);
		Rigidbody2D body = enemy.GetComponent<Rigidbody2D>();
		GameObject car = new GameObject("Car");
		car.tag = "Enemy Car";
		car.transform.position = new Vector3(-2f, 0f, 0f);
		// Traffic on the left at x -2 pushes the enemy right at speed 1 for four frames, gone on
		// the fifth; a truck above at y 3 pushes it down.
		enemy.gameObject.SendMessage("OnCollisionEnter2D", new Collision2D(car));
		Assert.Equal(1f, body.velocity.x);
		Host.Frames(4, 0.1f);
		Assert.Equal(1f, body.velocity.x);
		Host.Frame(0.1f);
		Assert.Equal(0f, body.velocity.x);
		GameObject truck = new GameObject("Truck");
		truck.tag = "Enemy Truck";
		truck.transform.position = new Vector3(0f, 3f, 0f);
		enemy.gameObject.SendMessage("OnCollisionEnter2D", new Collision2D(truck));
		Assert.Equal(-1f, body.velocity.y);

		GameObject stone = new GameObject("Stone");
		stone.tag = "Stone";
		enemy.gameObject.SendMessage("OnCollisionEnter2D", new Collision2D(stone));
		Host.Frame(0.1f);
		Assert.False(enemy);
		Assert.Equal(1, Count("Explosion"));
	}

	DroneController Drone(float x)
	{
		GameObject car = new GameObject("PlayerCar");
		car.AddComponent<Rigidbody2D>();
		car.transform.position = new Vector3(0f, 2f, 0f);
		DroneController drone = Scene<DroneController>();
		drone.transform.parent = car.transform;
		drone.transform.position = new Vector3(x, 0f, 0f);
		drone.droneBolt = Prefab("DroneBolt");
		drone.shotDelay = 1f;
		return drone;
	}

	[Fact]
	public void DroneClosesInOnItsCarAndFiresBurstsOfThree()
	{
		DroneController drone = Drone(-6f);
		Host.Frame(0.1f);
		// (-3.6, 0.8) is 40 percent of the way from (-6, 0) to the car at (0, 2) after one frame.
		Assert.Equal(-3.6f, drone.transform.position.x, 4);
		Assert.Equal(0.8f, drone.transform.position.y, 4);
		Host.Frames(2, 0.1f);
		// Three bolts after three frames, none more through frame 12, and the next burst on frame
		// 13.
		Assert.Equal(3, Count("DroneBolt"));
		Host.Frames(9, 0.1f);
		Assert.Equal(3, Count("DroneBolt"));
		Host.Frame(0.1f);
		Assert.Equal(4, Count("DroneBolt"));
	}

	[Theory]
	[InlineData(-1.9f, -1.9f, 0f)]
	[InlineData(0f, -0.06f, 0.1f)]
	public void DroneNearItsCarKeepsBehindItAtItsHeight(float x, float toX, float toY)
	{
		DroneController drone = Drone(x);
		Host.Frame(0.1f);
		Assert.Equal(toX, drone.transform.position.x, 4);
		Assert.Equal(toY, drone.transform.position.y, 4);
	}
}
