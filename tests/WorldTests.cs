/*
 * Tests cover spawners, turrets, projectiles and effects, missions, music and ads, each built in a
 * simulated engine and advanced with Run or Engine.Frame. Spawned records each instance's position
 * in a static list when it awakes, so adding it to a prefab lets a test count spawns and check
 * where they appeared. Expect advances time and then checks the running total, so consecutive
 * calls describe one cumulative timeline. Static counters on the spawner classes persist between
 * tests and are zeroed before each spawner is made.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;

public class Spawned : MonoBehaviour {
	/// <summary>
	/// Static and shared by all instances; the test class constructors clear it, and tests that
	/// reset the engine part way through clear it again by hand.
	/// </summary>
	public static List<Vector3> at = new List<Vector3>();

	void Awake() {
		at.Add(transform.position);
	}
}

public class SpawnerTests : EngineTest {
	public SpawnerTests() {
		Spawned.at.Clear();
	}

	static GameObject Prefab(string name = "spawn") {
		GameObject prefab = Engine.Prefab(name);
		prefab.AddComponent<Spawned>();
		prefab.AddComponent<Rigidbody>();
		return prefab;
	}

	/// <summary>
	/// after is added to the time already elapsed, so Expect(0, 8.92f) followed by Expect(1, 0.2f)
	/// places the first spawn between 8.92 s and 9.12 s.
	/// </summary>
	static void Expect(int spawns, float after) {
		Run(after);
		Assert.Equal(spawns, Spawned.at.Count);
	}

	[Fact]
	public void InstaSpawnsFirstAtNineThenRepeatsUntilItsLimit() {
		insta.enemyTankCount = 0;
		var spawner = Make<insta>();
		spawner.enemyTank = Prefab();
		spawner.enemyTankLimit = 3;
		// Timeline: none by 8.92 s, one by 9.12 s, three by 15.12 s, and still three at 25.12 s
		// because the limit is 3.
		Expect(0, 8.92f);
		Expect(1, 0.2f);
		Expect(3, 6);
		Expect(3, 10);
	}

	[Fact]
	public void AtTheLimitOfOneInstaWaitsForTheCountToDrop() {
		insta.enemyTankCount = 0;
		Make<insta>().enemyTank = Prefab();
		// With no limit set, one tank appears by 9.2 s and no second one by 19.2 s.
		Expect(1, 9.2f);
		Expect(1, 10);
		// Zeroing the count frees a slot: still one spawn at 39.1 s, a second by 39.3 s.
		insta.enemyTankCount = 0;
		Expect(1, 19.9f);
		Expect(2, 0.2f);
	}

	[Fact]
	public void InstaTempSpawnsOnceAndEnds() {
		instaTemp.enemyTankCount = 0;
		var spawner = Make<instaTemp>();
		spawner.enemyTank = Prefab();
		Expect(1, 9.2f);
		Expect(1, 10);
		// A destroyed Unity object converts to false; instaTemp removes its own object and leaves
		// its counter at 0.
		Assert.False(spawner.gameObject);
		Assert.Equal(0, instaTemp.enemyTankCount);
	}

	[Fact]
	public void HealthAndRocketSpawnersStartLateAndHoldAtTheirLimit() {
		NewInstaHealth.healthCount = instaQazaef.QazaefCount = 0;
		Make<NewInstaHealth>().healthCube = Prefab();
		GameObject box = Prefab("box");
		box.tag = "fiveRockets";
		box.AddComponent<Collider>().isTrigger = true;
		Make<instaQazaef>().SpawnPrefab = box;
		// Health cube appears between 4.9 s and 5.1 s, the rocket box between 19.9 s and 20.1 s,
		// and by 50.1 s no more have come, with each counter at 1.
		Expect(0, 4.9f);
		Expect(1, 0.2f);
		Expect(1, 14.8f);
		Expect(2, 0.2f);
		Expect(2, 30);
		Assert.Equal((1, 1), (NewInstaHealth.healthCount, instaQazaef.QazaefCount));
		// A tank tagged Tank0 at the origin touches the box; it must pick up 55 and drop
		// QazaefCount back to 0.
		var tank = Make<mytankattack>("tank", "Tank0");
		tank.gameObject.AddComponent<Collider>();
		tank.BombText = Obj("BombText").AddComponent<UnityEngine.UI.Text>();
		Engine.Frame(0.02f);
		Assert.Equal((55, 0), (tank.curNum, instaQazaef.QazaefCount));
		Assert.False(GameObject.Find("spawnedThing"));
		// The tank is moved away so the next box is not picked up; it appears between 70.0 s and
		// 70.2 s, and no more by 100.2 s.
		tank.transform.position = new Vector3(10, 0, 0);
		Expect(2, 19.9f);
		Expect(3, 0.2f);
		Expect(3, 30);
	}

	[Fact]
	public void Insta2SpawnsAtOneOfItsFourPositionsUpToItsCount() {
		insta2.enemyTankCount = 0;
		var spawner = Make<insta2>();
		spawner.enemyTank = Prefab();
		// Five points at x = 0, 10, 20, 30, 40, but spawns may only use the first four.
		spawner.positions = Enumerable.Range(0, 5).Select(i => Obj("point").transform).ToArray();
		for (int i = 0; i < 5; i++)
			spawner.positions[i].position = new Vector3(10 * i, 0, 0);
		spawner.instaEvery = 1;
		spawner.LimitedCount = 30;
		// With one spawn per second and a limit of 30, all 30 arrive within 40 s, and together
		// they land on all four points.
		Expect(30, 40);
		Assert.All(Spawned.at, p => Assert.Contains(p.x, new[] { 0f, 10, 20, 30 }));
		Assert.Equal(4, Spawned.at.Distinct().Count());
	}

	[Fact]
	public void CreatetanksSpawnsWithinItsRangeOnItsPlaneUpToItsCount() {
		createtanks.tanksCount = 0;
		var spawner = Make<createtanks>();
		spawner.transform.position = new Vector3(0, 5, 0);
		spawner.tank = Prefab().transform;
		spawner.maxCount = 3;
		Expect(0, 2.9f);
		Expect(1, 0.2f);
		Expect(3, 6);
		Expect(3, 10);
		// Every spawn must share the spawner's y of 5 and lie within 200 units horizontally of it.
		Assert.All(Spawned.at, p => Assert.True(p.y == 5 && Math.Sqrt(p.x * p.x + p.z * p.z) <= 200));
	}

	[Fact]
	public void TimedSpawnersKeepTheirPace() {
		Make<TimerInsta>().enemyTank = Prefab().transform;
		// TimerInsta spawns between 4.9 s and 5.1 s, then again within the next 5 s.
		Expect(0, 4.9f);
		Expect(1, 0.2f);
		Expect(2, 5);
		// Reset clears the scene between spawners; Spawned.at is cleared by hand because the
		// constructor runs only once per test.
		Engine.Reset();
		Spawned.at.Clear();
		var rain = Make<raininsta>();
		rain.prefab = Prefab();
		rain.timeDelay = 2;
		// With timeDelay 2, raininsta spawns by 2.1 s and again by 4.1 s.
		Expect(0, 1.9f);
		Expect(1, 0.2f);
		Expect(2, 2);
		Engine.Reset();
		Spawned.at.Clear();
		var once = Make<instaHealth>();
		once.prefab = Prefab();
		once.timeDelay = 1;
		// instaHealth spawns once after its 1 s delay and then destroys itself, so nothing more
		// arrives in the next 5 s.
		Expect(0, 0.9f);
		Expect(1, 0.2f);
		Expect(1, 5);
		Assert.False(once.gameObject);
	}

	[Fact]
	public void RandomDropsOneOfItsTrashOnFire1() {
		Make<random>().trash = new[] { Prefab(), Prefab() };
		// Nothing drops without input; holding "left ctrl" for 0.1 s gives one drop, and adding
		// the mouse button gives one more within a frame.
		Expect(0, 0.1f);
		Engine.keys.Add("left ctrl");
		Expect(1, 0.1f);
		Engine.mouseButton = true;
		Expect(2, 0.02f);
	}
}

public class TurretTests : EngineTest {
	/// <summary>
	/// Returns dynamic so that the three turret types, which use the same member names, share one
	/// test path; the child "madfa3" is placed under the turret before the component is added.
	/// </summary>
	static dynamic Turret(Type type, Vector3 tank) {
		GameObject turret = Obj("turret");
		Obj("madfa3").transform.parent = turret.transform;
		GameObject shell = Engine.Prefab("shell");
		shell.AddComponent<Rigidbody>();
		dynamic gun = Add(turret, type);
		gun.qazifaPrefab = shell.transform;
		gun.myTank = Obj("tank").transform;
		gun.myTank.position = tank;
		return gun;
	}

	[Fact]
	public void ATurretTurnsToATankInRangeAndFiresInOddSecondsOnly() {
		// Each turret type is paired with a force, and the shell's speed must be force × 0.02,
		// e.g. 6000 gives 120.
		foreach (var (type, force) in new[] { (typeof(BunkerTurret), 6000), (typeof(LongRangeTurret), 6000), (typeof(ShortRangeTurret), 4000) }) {
			Engine.Reset();
			dynamic gun = Turret(type, new Vector3(5, 0, 5));
			// Timeline: no shell by 0.98 s, one at 1.00 s while already turned toward +x, none
			// again by 2.96 s, and another by 3.02 s.
			Run(0.98f);
			Assert.Null(GameObject.Find("shell(Clone)"));
			Assert.True(gun.transform.forward.x > 0.01f);
			Run(0.02f);
			var shell = GameObject.Find("shell(Clone)");
			Assert.Equal(force * 0.02f, shell.GetComponent<Rigidbody>().velocity.magnitude, 2);
			UnityEngine.Object.Destroy(shell);
			Run(1.96f);
			Assert.Null(GameObject.Find("shell(Clone)"));
			Run(0.06f);
			Assert.NotNull(GameObject.Find("shell(Clone)"));
		}
	}

	[Fact]
	public void RangesEndAtTheirBoxEdges() {
		// Long and bunker ranges reach 58.9 on either axis but not 59; the short range accepts x
		// within ±18.9 and z from -18.9 to 9.9, but rejects z = 10, x = ±19 and z = -19. The y of
		// 100 does not count.
		var cases = new (Type type, float x, float z, bool inRange)[] {
			(typeof(LongRangeTurret), 58.9f, -58.9f, true), (typeof(LongRangeTurret), 59, 0, false), (typeof(LongRangeTurret), 0, -59, false),
			(typeof(BunkerTurret), -58.9f, 58.9f, true), (typeof(BunkerTurret), 0, 59, false),
			(typeof(ShortRangeTurret), 18.9f, 9.9f, true), (typeof(ShortRangeTurret), -18.9f, -18.9f, true), (typeof(ShortRangeTurret), 0, 10, false),
			(typeof(ShortRangeTurret), 19, 0, false), (typeof(ShortRangeTurret), -19, 0, false), (typeof(ShortRangeTurret), 0, -19, false) };
		foreach (var (type, x, z, inRange) in cases) {
			dynamic gun = Turret(type, new Vector3(x, 100, z));
			// shootable is called directly, so range is checked without stepping any frames.
			gun.shootable();
			Assert.Equal(inRange, (bool)gun.tankInRange);
		}
	}
}

public class EffectTests : EngineTest {
	static GameObject Body(string tag = "Untagged", bool trigger = false) {
		GameObject body = Obj("body", tag);
		body.AddComponent<Collider>().isTrigger = trigger;
		return body;
	}

	[Fact]
	public void ShellsGoOnlyWhereTheyShould() {
		var bullet = Make<DestroyOnImpact>();
		bullet.gameObject.AddComponent<Collider>();
		// A Terrain body leaves the bullet intact; a "dababa" body destroys it.
		Body("Terrain");
		Engine.Frame(0.02f);
		Assert.True(bullet.gameObject);
		Body("dababa");
		Engine.Frame(0.02f);
		Assert.False(bullet.gameObject);
		var shell = Make<ExplodeOnCollision>();
		shell.transform.position = new Vector3(5, 0, 0);
		shell.gameObject.AddComponent<Collider>();
		shell.Expl = Engine.Prefab("blast").transform;
		// An untagged body at the shell's position destroys the shell, and the blast copy appears
		// at the shell's x of 5.
		Body().transform.position = shell.transform.position;
		Engine.Frame(0.02f);
		Assert.False(shell.gameObject);
		Assert.Equal(5, GameObject.Find("blast(Clone)").transform.position.x);
	}

	[Fact]
	public void MoversAndSpinnersKeepTheirRates() {
		var mover = Make<ForwardMover>();
		mover.transform.rotation = Quaternion.Euler(0, 90, 0);
		Transform spinner = Make<TanksRotation>().transform, radar = Make<RadarSweep>().transform, rotating = Make<RotateAndDestroy>().transform;
		// After 1 s: the mover facing +x has moved 0.1, the spinner and rotator have turned 50°,
		// and the radar's up axis points along +x.
		Run(1);
		Assert.Equal(0.1f, mover.transform.position.x, 3);
		Assert.Equal(Math.Sin(50 * Math.PI / 180), spinner.forward.x, 3);
		Assert.Equal(Math.Sin(50 * Math.PI / 180), rotating.forward.x, 3);
		Assert.Equal(1, (radar.rotation * Vector3.up).x, 3);
	}

	[Fact]
	public void SelfDestroyingObjectsGoOnTime() {
		// SelfDestruct is gone after one frame; RotateAndDestroy goes between 6.92 s and 7.12 s,
		// SpinAndDestroy between 14.82 s and 15.02 s.
		GameObject rotating = Make<RotateAndDestroy>().gameObject, spinning = Make<SpinAndDestroy>().gameObject, once = Make<SelfDestruct>().gameObject;
		Engine.Frame(0.02f);
		Assert.False(once);
		Run(6.9f);
		Assert.True(rotating);
		Run(0.2f);
		Assert.False(rotating);
		Run(7.7f);
		Assert.True(spinning);
		Run(0.2f);
		Assert.False(spinning);
	}

	[Fact]
	public void StabilizersSetTheMassByHeightAndLevelTheTilt() {
		var stabilizer = Make<TankStabilizer>();
		var flyer = Make<PlzDontFly>();
		foreach (Component tank in new Component[] { stabilizer, flyer })
			tank.gameObject.AddComponent<Rigidbody>();
		// Both start at height 0 with mass 30, and the flyer's 0.3 tilt is cleared.
		flyer.transform.rotation = new Quaternion(0.3f, 0, 0, 0.95f);
		Engine.Frame(0.02f);
		Engine.Frame(0.02f);
		Assert.Equal((30f, 30f, 0f), (stabilizer.GetComponent<Rigidbody>().mass, flyer.GetComponent<Rigidbody>().mass, flyer.transform.rotation.x));
		// At y = 1.2 the stabilizer's mass becomes 70; at y = 31.4 the flyer's mass becomes 69 and
		// its tilt is kept.
		stabilizer.transform.position = new Vector3(0, 1.2f, 0);
		flyer.transform.position = new Vector3(0, 31.4f, 0);
		Engine.Frame(0.02f);
		flyer.transform.rotation = new Quaternion(0.3f, 0, 0, 0.95f);
		Engine.Frame(0.02f);
		Assert.Equal((70f, 69f, 0.3f), (stabilizer.GetComponent<Rigidbody>().mass, flyer.GetComponent<Rigidbody>().mass, flyer.transform.rotation.x));
		// An 8° tilt survives a frame, but a -12° tilt is zeroed.
		stabilizer.transform.rotation = Quaternion.Euler(8, 0, 0);
		Engine.Frame(0.02f);
		Assert.Equal(Quaternion.Euler(8, 0, 0).x, stabilizer.transform.rotation.x);
		stabilizer.transform.rotation = Quaternion.Euler(-12, 0, 0);
		Engine.Frame(0.02f);
		Assert.Equal(0f, stabilizer.transform.rotation.x);
	}

	[Fact]
	public void TouchingTerrainFreesTheCameraDestroysTheTankAndLeavesAWreck() {
		var trigger = Make<TerrainTrigger>();
		trigger.gameObject.AddComponent<Collider>().isTrigger = true;
		trigger.MyTank = Obj("tank");
		trigger.CameraPivot = Obj("pivot").transform;
		trigger.CameraPivot.parent = trigger.MyTank.transform;
		trigger.Modamara = Engine.Prefab("wreck").transform;
		Engine.Frame(0.02f);
		Assert.True(trigger.MyTank);
		Body("Terrain");
		Engine.Frame(0.02f);
		// Terrain contact destroys the tank, detaches the camera pivot and leaves a wreck copy.
		Assert.Equal((false, null), ((bool)trigger.MyTank, trigger.CameraPivot.parent));
		Assert.NotNull(GameObject.Find("wreck(Clone)"));
	}
}

public class MissionTests : EngineTest {
	[Fact]
	public void ReachingTheWinpointEndsTheMission() {
		// Missionscomplete loads moh-batter 1 s after reaching the goal; levelEnd first spawns its
		// complete prefab and loads EasyMediumHard after 3 s. Terrain contact alone leaves the
		// level unchanged for 5 s.
		foreach (var (type, level, delay) in new[] { (typeof(Missionscomplete), "moh-batter", 1f), (typeof(levelEnd), "EasyMediumHard", 3f) }) {
			Application.LoadLevel("HardSnow");
			Engine.Frame(0.02f);
			GameObject tank = Obj("tank");
			tank.AddComponent<Collider>().isTrigger = true;
			dynamic script = Add(tank, type);
			if (type == typeof(levelEnd))
				script.missionComplete = Engine.Prefab("complete").transform;
			Obj("rock", "Terrain").AddComponent<Collider>();
			Run(5);
			Assert.Equal("HardSnow", Level);
			Obj("goal", "winpoint").AddComponent<Collider>().transform.position = new Vector3(0, 0, 3);
			tank.transform.position = new Vector3(0, 0, 3);
			Run(delay - 0.02f);
			Assert.Equal(type == typeof(levelEnd), GameObject.Find("complete(Clone)") != null);
			Run(0.04f);
			Assert.Equal(level, Level);
		}
		Assert.Equal(true, levelEnd.LevelLoaded);
	}

	[Fact]
	public void MissionDisplayShowsTheMission() {
		Make<MissionDisplay>();
		Engine.Frame(0.02f);
		Assert.Contains(Engine.drawn, d => d.text == "Stop between two foothills under blue light");
	}
}

public class MusicTests : EngineTest {
	[Fact]
	public void MainMusicPlaysOnceSurvivesLoadsAndSetsItsVolumeByLevel() {
		MainMusic.AudioBegin = true;
		var music = Make<MainMusic>().gameObject.AddComponent<AudioSource>();
		// Volume is 0.65 in moh-batter and H-JungleSnowCity, and 0.07 in InstructionScene and
		// HardDesert.
		foreach (var (level, volume) in new[] { ("moh-batter", 0.65f), ("H-JungleSnowCity", 0.65f), ("InstructionScene", 0.07f), ("HardDesert", 0.07f) }) {
			Application.LoadLevel(level);
			Run(0.04f);
			Assert.Equal(volume, music.volume);
		}
		// A second MainMusic never plays; the first plays exactly once and stops when AudioStop is
		// set.
		var again = Make<MainMusic>().gameObject.AddComponent<AudioSource>();
		Engine.Frame(0.02f);
		Assert.Empty(again.played);
		Assert.Single(music.played);
		Assert.True(music.isPlaying);
		music.GetComponent<MainMusic>().AudioStop = true;
		Engine.Frame(0.02f);
		Assert.False(music.isPlaying);
	}

	[Fact]
	public void TheFirstLoadingScreenHidesEightSecondsIn() {
		var loading = Make<LoadingFirst>();
		loading.LoadingScreen = Obj("screen", active: false);
		// The screen is active at 7.9 s even though it was created inactive; by 8.1 s it is hidden
		// and the static flag is set.
		Run(7.9f);
		Assert.True(loading.LoadingScreen.activeSelf);
		Run(0.2f);
		Assert.Equal((false, true), (loading.LoadingScreen.activeSelf, LoadingFirst.LoadingFirstHide));
	}

	[Fact]
	public void PlayerprefsClearsSavedValuesAndResumeMusicClicks() {
		Make<playerprefs>();
		PlayerPrefs.SetInt("score", 5);
		Engine.Frame(0.02f);
		Assert.Equal(0, PlayerPrefs.GetInt("score"));
		var click = Clicked<resumeMusic>();
		click.click = new AudioClip();
		Click(click);
		Assert.Same(click.click, click.GetComponent<AudioSource>().played.Single());
	}
}

public class AdsTests : EngineTest {
	public AdsTests() {
		Spawned.at.Clear();
	}

	[Fact]
	public void AdsManagerMakesTheAdObjectsOnceAndAMapButtonReachesThem() {
		// Two loads each make a manager, but together they spawn only two ad objects.
		for (int level = 0; level < 2; level++) {
			var manager = AdsManagerWithPrefabs();
			manager.IntAds.AddComponent<Spawned>();
			manager.IntAdsVideo.AddComponent<Spawned>();
			Engine.Frame(0.02f);
			Application.LoadLevel("EasyMediumHard");
			Engine.Frame(0.02f);
		}
		Assert.Equal(2, Spawned.at.Count);
		var menu = Make<ButtonsManager>();
		Engine.Frame(0.02f);
		Assert.Equal("IntAds", menu.IntAds.name);
		// Each map button here shows its own ad exactly once.
		menu.GoEasyJungle();
		menu.GoHardDesert();
		Assert.Equal((1, 1), (menu.IntAds.GetComponent<InterstitialAd>().shown, menu.IntAdsVideo.GetComponent<InterstitialAd>().shown));
	}

	[Fact]
	public void TheAdvertShowsFirstAndClosesToTheMenu() {
		var advertise = Make<ControlAdvertise>();
		advertise.AdvertiseCanvas = Obj("advert", active: false);
		advertise.BackgroundBatter = Obj("background");
		advertise.MainMenu = Obj("menu");
		Engine.Frame(0.02f);
		Assert.Equal((true, false, false), (advertise.AdvertiseCanvas.activeSelf, advertise.BackgroundBatter.activeSelf, advertise.MainMenu.activeSelf));
		advertise.CloseAdvertise();
		Assert.Equal((false, true, true), (advertise.AdvertiseCanvas.activeSelf, advertise.BackgroundBatter.activeSelf, advertise.MainMenu.activeSelf));
	}

	[Fact]
	public void RateGameLinkOpensTheStorePage() {
		Click(Make<RateGameLink>());
		Assert.StartsWith("https://play.google.com/store/apps/details", Engine.openedURL);
	}
}
