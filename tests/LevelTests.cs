/*
 * Drives the level scripts on the stub engine: the spawner's clones are checked by name, tag and
 * position in the scene, and the controller, ad and bullet scripts are judged by the prefs they
 * leave or the lines they print.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class EnemySpawnerTests : SceneTest
{
	public EnemySpawnerTests()
	{
		var spawner = new GameObject("spawner").AddComponent<EnemySpawner>();
		for (var i = 1; i <= 17; i++)
		{
			new GameObject("Enemy_Origin_pt" + i).transform.position = new Vector3(i, 2 * i, 0);
			typeof(EnemySpawner).GetField("enemy" + i).SetValue(spawner, Engine.Prefab("enemy" + i, "Enemy"));
		}
		// The first Step runs the spawner's Start, so every test begins after the first spawn.
		Frame();
	}

	static void AssertOneEnemyAtEachPoint()
	{
		for (var i = 1; i <= 17; i++)
		{
			var enemies = Engine.scene.Where(o => o.name == $"enemy{i}(Clone)").ToList();
			Assert.Single(enemies);
			Assert.Equal("Enemy", enemies[0].tag);
			Assert.Equal(new Vector3(i, 2 * i, 0), enemies[0].transform.position);
		}
	}

	[Fact]
	public void Start_SpawnsEachPrefabAtItsOwnPoint() => AssertOneEnemyAtEachPoint();

	[Fact]
	public void DestroyedEnemies_ComeBackAtTheirPointsFourSecondsLater_OnceForEachDeath()
	{
		for (var death = 0; death < 2; death++)
		{
			Engine.scene.Where(o => o.tag == "Enemy").ToList().ForEach(Object.Destroy);
			for (var second = 0; second < 4; second++)
				Frame();
			Assert.DoesNotContain(Engine.scene, o => o.tag == "Enemy");
			// Step checks due calls and coroutines before it moves the clock, so after a destroy
			// at time t the four frames above check t to t+3 and this fifth one checks t+4.
			Frame();
			AssertOneEnemyAtEachPoint();
			// Eight more seconds with still one clone per point show that each death brings back
			// only one enemy.
			for (var second = 0; second < 8; second++)
				Frame();
			AssertOneEnemyAtEachPoint();
		}
	}
}

public class LevelScriptTests : SceneTest
{
	static readonly string[] adKeys = { "Pause", "GameOver", "LevelClear" };

	static void AssertAdFlags(int expected) => Assert.All(adKeys, key => Assert.Equal(expected, PlayerPrefs.GetInt(key)));

	[Fact]
	public void AdFlags_AreZeroAfterStart_AndOneAfterTheFirstUpdateOnly()
	{
		var controller = new GameObject("controller");
		controller.AddComponent<GameControllerAdPackage>();
		foreach (var key in adKeys)
			PlayerPrefs.SetInt(key, 5);
		// Start and Update are called directly, outside any frame; the second Update leaving the
		// 5s in place shows that only the first Update writes the flags.
		controller.SendMessage("Start");
		AssertAdFlags(0);
		controller.SendMessage("Update");
		AssertAdFlags(1);
		foreach (var key in adKeys)
			PlayerPrefs.SetInt(key, 5);
		controller.SendMessage("Update");
		AssertAdFlags(5);
	}

	[Fact]
	public void ModuleFailure_SetsUpCachesAndLoadsADisplayAd_InThatOrder()
	{
		var ad = new GameObject("ad");
		ad.AddComponent<LeadboltAd>();
		Frame();
		ad.SendMessage("onModuleFailedEvent");
		// The whole output is compared, so any other line printed since the constructor fails
		// this.
		Assert.Equal(new[]
		{
			"[ads] set up display ad for section YOUR_SECTION_ID",
			"[ads] cache display ad for section YOUR_SECTION_ID",
			"[ads] load display ad for section YOUR_SECTION_ID",
		}, Printed.Split(System.Environment.NewLine, System.StringSplitOptions.RemoveEmptyEntries));
	}

	[Fact]
	public void Bullet_PrintsPlayer_OnlyOnHittingTheExactPlayerTag()
	{
		var shot = new GameObject("bullet");
		shot.AddComponent<bullet>();
		shot.SendMessage("OnCollisionEnter", new Collision { gameObject = new GameObject("tree") { tag = "Tree" } });
		shot.SendMessage("OnCollisionEnter", new Collision { gameObject = new GameObject("other") { tag = "player" } });
		Assert.Equal("", Printed);
		// Only the exact tag Player prints; player and Tree printed nothing above.
		shot.SendMessage("OnCollisionEnter", new Collision { gameObject = new GameObject("hunter") { tag = "Player" } });
		Assert.Equal("player", Printed.Trim());
	}
}
