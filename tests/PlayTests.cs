/*
 * TankTest builds a player tank, hit targets and tagged shots for the play, health and pause
 * tests. The classes here drive that tank with joystick touches and keys and fire its weapons.
 * Tank wires tankcontrol to a joystick and gives mytankattack its fire points, prefabs and
 * on-screen textures. It then adds the score and health scripts for the difficulty. Controls are
 * placed at fixed screen rectangles so each touch in the tests falls on a known control.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public abstract class TankTest : EngineTest {
	/// <summary>
	/// Places an object with the tag and a collider on the target's position and runs one frame so
	/// the hit is handled. The shot is returned so callers can check whether it was consumed,
	/// because a destroyed GameObject converts to false. The tests set trigger for pickups.
	/// </summary>
	protected static GameObject Hit(GameObject target, string tag, bool trigger = false) {
		GameObject shot = Obj("shot", tag);
		shot.transform.position = target.transform.position;
		shot.AddComponent<Collider>().isTrigger = trigger;
		Engine.Frame(0.02f);
		return shot;
	}

	protected static Transform Prefab(string name, bool body = false) {
		GameObject prefab = Engine.Prefab(name);
		if (body)
			prefab.AddComponent<Rigidbody>();
		return prefab.transform;
	}

	protected static dynamic Target(Type type, float x) {
		GameObject target = Obj("target");
		target.transform.position = new Vector3(x, 0, 0);
		target.AddComponent<Collider>();
		dynamic health = Add(target, type);
		// Gives the wreck prefab to JeepModamer for JeepHealth and to Modamara otherwise; the ?.
		// skips scripts that have no such field, for which GetField returns null.
		health.GetType().GetField(type == typeof(JeepHealth) ? "JeepModamer" : "Modamara")?.SetValue(health, Prefab("wreck"));
		return health;
	}

	protected static GameObject Tank(string difficulty = "Easy", string tag = "Tank0") {
		// Plan and Radar are made only once per scene, checked by tag, so several tanks share
		// them.
		if (!GameObject.FindGameObjectWithTag("Plan")) {
			Obj("Plan", "Plan");
			Obj("Radar", "Radar");
		}
		GameObject tank = Obj("tank", tag);
		tank.AddComponent<Rigidbody>();
		tank.AddComponent<Collider>();
		tank.AddComponent<AudioSource>();
		var control = tank.AddComponent<tankcontrol>();
		GameObject stick = Obj("stick");
		// The joystick texture covers 0–100 on both axes, with its centre at (50, 50).
		stick.AddComponent<GUITexture>().pixelInset = new Rect(0, 0, 100, 100);
		control.Joystic = stick.AddComponent<Joystick>();
		control.Loading = Obj("Loading");
		var attack = tank.AddComponent<mytankattack>();
		foreach (string child in new[] { "madfa3y", "madfa3yExp", "rashash", "rashashExp" }) {
			Obj(child).transform.parent = tank.transform;
			// Each fire point sits 2 units ahead of the tank, which is where a fired missile
			// appears.
			tank.transform.Find(child).localPosition = new Vector3(0, 0, 2);
		}
		attack.qazifaty = Prefab("missile", true);
		attack.BigRocket = Prefab("rocket", true);
		attack.madfa3Eexp = attack.TalqaEexp = Prefab("flash");
		attack.shootTexture = Obj("shoot").AddComponent<GUITexture>();
		// The missile texture covers x 700–800, y 0–100, and the rocket texture covers y 100–200,
		// so Touch(750, 50) fires a missile and Touch(750, 150) fires a rocket.
		attack.shootTexture.pixelInset = new Rect(700, 0, 100, 100);
		attack.shootFireTexture = Obj("fire").AddComponent<GUITexture>();
		attack.shootFireTexture.pixelInset = new Rect(700, 100, 100, 100);
		attack.BombText = Obj("BombText").AddComponent<Text>();
		// Hard tanks get only the score and health scripts, with nothing wired to them.
		if (difficulty == "Hard") {
			tank.AddComponent<hardMyScore>();
			tank.AddComponent<hardTtankhealth>();
			return tank;
		}
		dynamic score = difficulty == "Easy" ? tank.AddComponent<EasymyScore>() : tank.AddComponent<mediumMyScore>();
		score.PointsText = Obj("points").AddComponent<Text>();
		dynamic health = difficulty == "Easy" ? tank.AddComponent<Easytankhealth>() : tank.AddComponent<mediumTankhealth>();
		health.HealthBar = Obj("bar").AddComponent<Slider>();
		foreach (string panel in new[] { "Notgood", "Acceptable", "Good", "Competent", "Superior", "printed" })
			health.GetType().GetField(panel).SetValue(health, Obj(panel, active: false));
		health.pscore = Obj("pscore").AddComponent<GUIText>();
		health.pbestscore = Obj("pbestscore").AddComponent<GUIText>();
		health.cam = Obj("camera").transform;
		health.cam.parent = tank.transform;
		health.Modamara = Prefab("wreck");
		health.dababaty = tank.transform;
		return tank;
	}

	protected static string[] Scripts(string difficulty) {
		// The order matters: index 2 is the score script, index 3 is the health script, and
		// Enabled returns its flags in this order.
		return difficulty == "Easy" ? new[] { "tankcontrol", "mytankattack", "EasymyScore", "Easytankhealth" }
			: difficulty == "Medium" ? new[] { "tankcontrol", "mytankattack", "mediumMyScore", "mediumTankhealth" }
			: new[] { "tankcontrol", "mytankattack", "hardMyScore", "hardTtankhealth" };
	}

	protected static bool[] Enabled(GameObject tank, string difficulty) {
		return Array.ConvertAll(Scripts(difficulty), s => ((MonoBehaviour)tank.GetComponent(s)).enabled);
	}

	protected static void Touch(float x, float y, TouchPhase phase = TouchPhase.Began) {
		// The touch lasts one frame and is cleared afterwards, so later frames see no touch.
		Engine.touches = new[] { new Touch { phase = phase, position = new Vector2(x, y) } };
		Engine.Frame(0.02f);
		Engine.touches = new Touch[0];
	}
}

public class DrivingTests : TankTest {
	[Fact]
	public void AJoystickTouchAheadDrivesTheTankAlongItsForward() {
		GameObject tank = Tank();
		// A 90° turn about y makes the tank's forward point along +x.
		tank.transform.rotation = Quaternion.Euler(0, 90, 0);
		Engine.Frame(0.02f);
		// The first frame sets the mass to 30 and hides Loading.
		Assert.Equal(30, tank.GetComponent<Rigidbody>().mass);
		Assert.False(tank.GetComponent<tankcontrol>().Loading.activeSelf);
		Run(1);
		Assert.Equal(Vector3.zero, tank.transform.position);
		// A touch at (50, 90) is straight above the joystick centre, so the tank drives ahead
		// along +x with z near 0.
		Engine.touches = new[] { new Touch { phase = TouchPhase.Moved, position = new Vector2(50, 90) } };
		Run(1);
		Assert.True(tank.transform.position.x > 1);
		Assert.True(Math.Abs(tank.transform.position.z) < 0.01f);
	}

	[Fact]
	public void ATouchToTheSideTurnsTheTank() {
		GameObject tank = Tank();
		// At (90, 50), right of centre, the tank turns in place. After a second, forward.x lies
		// between 0.3 and 0.4, a turn of about 17° to 24°, and velocity stays zero.
		Engine.touches = new[] { new Touch { phase = TouchPhase.Moved, position = new Vector2(90, 50) } };
		Run(1);
		Assert.InRange(tank.transform.forward.x, 0.3f, 0.4f);
		Assert.Equal(Vector3.zero, tank.GetComponent<Rigidbody>().velocity);
	}

	[Fact]
	public void TankSpeedIsClampedBetweenItsBounds() {
		var control = Tank().GetComponent<tankcontrol>();
		// Speed above 52000 drops to 52000, speed below 600 rises to 600, and 700 stays as it is.
		foreach (var (speed, clamped) in new[] { (99999f, 52000f), (10f, 600f), (700f, 700f) }) {
			control.speed = speed;
			Engine.Frame(0.02f);
			Assert.Equal(clamped, control.speed);
		}
	}

	[Fact]
	public void ShiftRaisesTheSharedSpeedAndItsReleaseLowersIt() {
		GameObject tank = Tank();
		// tankcontrolToutchLearning drives the tank instead; its speed field is static and shared.
		tank.GetComponent<tankcontrol>().enabled = false;
		var learning = tank.AddComponent<tankcontrolToutchLearning>();
		learning.Joystic = tank.GetComponent<tankcontrol>().Joystic;
		Engine.touches = new[] { new Touch { phase = TouchPhase.Moved, position = new Vector2(50, 90) } };
		Engine.Frame(0.02f);
		tankcontrolToutchLearning.speed = 1500;
		Engine.keys.Add("left shift");
		Run(0.5f);
		// Holding shift adds 800 per second, so speed is 1500 + 400 after half a second.
		Assert.Equal(1500 + 800 * 0.5f, tankcontrolToutchLearning.speed, 2);
		Run(2);
		// After two more seconds of shift, max_min caps the speed at 2500, and three seconds
		// without shift bring it down to the 600 floor.
		learning.max_min();
		Assert.Equal(2500, tankcontrolToutchLearning.speed);
		Engine.keys.Clear();
		Run(3);
		learning.max_min();
		Assert.Equal(600, tankcontrolToutchLearning.speed);
	}
}

public class WeaponTests : TankTest {
	[Fact]
	public void ReleasingLeftCtrlLaunchesAMissileAndCountsIt() {
		GameObject tank = Tank();
		var attack = tank.GetComponent<mytankattack>();
		Run(2);
		Release();
		GameObject missile = GameObject.Find("missile(Clone)");
		// The missile appears at the madfa3y fire point, (0, 0, 2), and moves at 120 along z,
		// while the count drops from 50 to 49.
		Assert.Equal((0f, 0f, 2f), (missile.transform.position.x, missile.transform.position.y, missile.transform.position.z));
		Assert.Equal(120, missile.GetComponent<Rigidbody>().velocity.z, 2);
		Assert.Equal(("49", 49), (attack.BombText.text, attack.curNum));
	}

	static void Release() {
		// The key is held for one frame and released on the next, and the launch happens on the
		// release.
		Engine.keys.Add("left ctrl");
		Engine.Frame(0.02f);
		Engine.keys.Clear();
		Engine.Frame(0.02f);
	}

	[Fact]
	public void MissilesWaitTheirCooldownAndStopAtZero() {
		var attack = Tank().GetComponent<mytankattack>();
		Run(2);
		Release();
		// The second release comes 1.34 s after the first launch and is ignored; the third, at
		// 1.58 s, fires, so the cooldown ends somewhere in between.
		Run(1.3f);
		Release();
		Assert.Equal(49, attack.curNum);
		Run(0.2f);
		Release();
		Assert.Equal(48, attack.curNum);
		// At a count of zero no missile fires, and the text keeps showing 48.
		attack.curNum = 0;
		Run(2);
		Release();
		Assert.Equal(("48", 0), (attack.BombText.text, attack.curNum));
	}

	[Fact]
	public void RocketsNeedNoCount() {
		var attack = Tank().GetComponent<mytankattack>();
		// A rocket fires on z even with the count at 0, and the count stays unchanged.
		attack.curNum = 0;
		Engine.keys.Add("z");
		Engine.Frame(0.02f);
		Assert.NotNull(GameObject.Find("rocket(Clone)"));
		Assert.Equal(0, attack.curNum);
	}

	[Fact]
	public void PickupsAddRocketsAndTheFiveLowersTheSpawnCount() {
		GameObject tank = Tank();
		var attack = tank.GetComponent<mytankattack>();
		instaQazaef.QazaefCount = 1;
		// threeRockets adds 3 to 50, shown as 53. fiveRockets then adds 5 more for 58 and lowers
		// instaQazaef.QazaefCount from 1 to 0, and both pickups are consumed.
		GameObject three = Hit(tank, "threeRockets", true);
		Assert.Equal("53", attack.BombText.text);
		GameObject five = Hit(tank, "fiveRockets", true);
		Engine.Frame(0.02f);
		Assert.Equal((58, 0), (attack.curNum, instaQazaef.QazaefCount));
		Assert.False(three || five);
	}

	[Fact]
	public void TouchesOnTheTexturesFire() {
		var attack = Tank().GetComponent<mytankattack>();
		Run(2);
		Touch(750, 50);
		Assert.Equal(49, attack.curNum);
		Touch(750, 150);
		Assert.NotNull(GameObject.Find("rocket(Clone)"));
		// A second missile touch right after the first falls inside the cooldown, so the count
		// stays at 49.
		Touch(750, 50);
		Assert.Equal(49, attack.curNum);
	}

	[Fact]
	public void ShootButtonIsRedWhileTheMouseIsHeld() {
		var button = Make<shootBTN>();
		var texture = button.gameObject.AddComponent<GUITexture>();
		// The button turns red while the mouse button is held and gray once it is released.
		Engine.mouseButton = true;
		Engine.Frame(0.02f);
		Assert.Equal(Color.red, texture.color);
		Engine.mouseButton = false;
		Engine.Frame(0.02f);
		Assert.Equal(Color.gray, texture.color);
	}
}
