// The engine's part for one Easy map: names the build's levels, builds EasyJungle from the game's scripts as its
// scene would, runs twenty seconds of frames with a touch on the joystick, a few missiles and a pause at the end,
// and prints what the scripts compute. Blank objects stand for the art.
using System;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Registers the build's seventeen levels, then runs a thousand 0.02-second frames, changing
/// Engine.keys before each one.
/// </summary>
static class Program {
	/// <summary>
	/// Objects made inactive stay in Engine's list, but frames and finds skip them until they are
	/// activated.
	/// </summary>
	static GameObject Make(string name, string tag = "Untagged", bool active = true) {
		var made = new GameObject(name) { tag = tag };
		made.SetActive(active);
		return made;
	}

	/// <summary>
	/// Parent is set first because the parent setter keeps the world position, which would rewrite
	/// a local offset set earlier.
	/// </summary>
	static GameObject Child(GameObject parent, string name, Vector3 local) {
		var child = Make(name);
		child.transform.parent = parent.transform;
		child.transform.localPosition = local;
		return child;
	}

	/// <summary>
	/// A radius above zero adds a body and a sphere collider, so copies of the prefab move and
	/// collide.
	/// </summary>
	static Transform Prefab(string name, string tag = "Untagged", float radius = 0) {
		GameObject prefab = Engine.Prefab(name);
		prefab.tag = tag;
		if (radius > 0) {
			prefab.AddComponent<Rigidbody>();
			prefab.AddComponent<Collider>().radius = radius;
		}
		return prefab.transform;
	}

	/// <summary>
	/// Runs inside Engine's Load after the old scene is killed and before Wake, so scripts added
	/// here get Awake in that Wake and Start on the next frame.
	/// </summary>
	static void BuildEasyJungle() {
		Make("Plan", "Plan");
		Make("Radar", "Radar");
		GameObject stick = Make("Joystick");
		stick.AddComponent<GUITexture>().pixelInset = new Rect(0, 0, 100, 100);
		GameObject shoot = Make("shoot"), fire = Make("fire"), pauseButton = Make("pause");
		shoot.AddComponent<GUITexture>().pixelInset = new Rect(700, 0, 100, 100);
		fire.AddComponent<GUITexture>().pixelInset = new Rect(700, 100, 100, 100);
		pauseButton.AddComponent<GUITexture>().pixelInset = new Rect(750, 550, 50, 50);

		GameObject tank = Make("T90", "Tank0");
		tank.AddComponent<Rigidbody>();
		tank.AddComponent<Collider>().radius = 3;
		tank.AddComponent<AudioSource>();
		var control = tank.AddComponent<tankcontrol>();
		control.Joystic = stick.AddComponent<Joystick>();
		control.Loading = Make("Loading");
		var attack = tank.AddComponent<mytankattack>();
		foreach (string muzzle in new[] { "madfa3y", "madfa3yExp", "rashash", "rashashExp" })
			Child(tank, muzzle, new Vector3(0, 1, 4));
		// With radius 0.5 against the enemy's 3, a copy hits the enemy once their centres are less
		// than 3.5 apart.
		attack.qazifaty = Prefab("missile", "T90-Shot", 0.5f);
		attack.BigRocket = Prefab("rocket", "Talqa", 0.5f);
		attack.madfa3Eexp = Prefab("missile flash");
		attack.TalqaEexp = Prefab("rocket flash");
		attack.shootTexture = shoot.GetComponent<GUITexture>();
		attack.shootFireTexture = fire.GetComponent<GUITexture>();
		attack.BombText = Make("BombText").AddComponent<Text>();
		tank.AddComponent<EasymyScore>().PointsText = Make("PointsText").AddComponent<Text>();
		var health = tank.AddComponent<Easytankhealth>();
		health.HealthBar = Make("HealthBar").AddComponent<Slider>();
		health.Notgood = Make("Notgood", active: false);
		health.Acceptable = Make("Acceptable", active: false);
		health.Good = Make("Good", active: false);
		health.Competent = Make("Competent", active: false);
		health.Superior = Make("Superior", active: false);
		health.printed = Make("printed", active: false);
		health.pscore = Make("pscore").AddComponent<GUIText>();
		health.pbestscore = Make("pbestscore").AddComponent<GUIText>();
		// With the tank unrotated at the origin, the camera's world position is (0, 5, -10).
		health.cam = Child(tank, "Camera", new Vector3(0, 5, -10)).transform;
		health.Modamara = Prefab("tank wreck");
		health.dababaty = tank.transform;

		var pause = Make("PauseController").AddComponent<EasyPauseController>();
		pause.pauseMenu = Make("PauseMenu", active: false);
		pause.PauseBTN = pauseButton.GetComponent<GUITexture>();

		GameObject enemy = Make("Enemy");
		enemy.transform.position = new Vector3(0, 0, 40);
		enemy.AddComponent<Collider>().radius = 3;
		var enemyHealth = enemy.AddComponent<EnemyTankHealth>();
		enemyHealth.EnemyHealthBar = Make("EnemyBar").AddComponent<Image>();
		enemyHealth.Modamara = Prefab("enemy wreck");
		enemyHealth.boxs = new Transform[0];

		GameObject turret = Make("Turret");
		turret.transform.position = new Vector3(8, 0, 20);
		// The direction (-8, 0, -20) gives a yaw of about -158.2 degrees and no pitch.
		turret.transform.rotation = Quaternion.LookRotation(tank.transform.position - turret.transform.position);
		Child(turret, "madfa3", new Vector3(0, 1, 2));
		var gun = turret.AddComponent<ShortRangeTurret>();
		gun.myTank = tank.transform;
		gun.qazifaPrefab = Prefab("shell", "small hit", 0.5f);
	}

	static void Main() {
		// This order sets the level indexes, so EasyJungle is 8; the other levels have no builder
		// and load empty.
		foreach (string level in "moh-batter TanksSelection EasyMediumHard E-JungleSnowCity M-JungleSnowCity H-JungleSnowCity InstructionScene cyrorel-batter EasyJungle EasySnow EasyDesert MediumJungle MediumSnow MediumDesert HardJungle HardSnow HardDesert".Split(' '))
			Engine.Level(level, level == "EasyJungle" ? BuildEasyJungle : (Action)null);
		PlayerPrefs.SetInt("ChoosedTank", 1);
		Application.LoadLevel("EasyJungle");
		// LoadLevel only queues the name, and this frame builds EasyJungle at its end, so the
		// finds below succeed.
		Engine.Frame(0.02f);
		GameObject tank = GameObject.FindGameObjectWithTag("Tank0");
		var enemy = GameObject.Find("Enemy").GetComponent<EnemyTankHealth>();
		var attack = tank.GetComponent<mytankattack>();
		// The point (50, 50.5) in the joystick's 100-by-100 rectangle gives a stick position of
		// (0, 0.01).
		Engine.touches = new[] { new Touch { phase = TouchPhase.Stationary, position = new Vector2(50, 50.5f) } };
		for (int frame = 1; frame <= 1000; frame++) {
			// Ctrl is down on single frames, from 99 to 499 in steps of 100, which gives five
			// Fire1 presses.
			if (frame % 100 == 99 && frame < 500)
				Engine.keys.Add("left ctrl");
			else
				Engine.keys.Remove("left ctrl");
			// 'p' goes down on frame 976 and stays held, so it counts as pressed only once.
			if (frame > 975)
				Engine.keys.Add("p");
			Engine.Frame(0.02f);
			// At time scale 1, Time.time after frame n is 0.02 × (n + 1), so frame 50 prints 1.0s.
			if (frame % 50 == 0)
				Console.WriteLine("t={0,4:F1}s tank {1} health bar {2:F2} score {3} missiles {4} enemy {5}", Time.time, tank.transform.position,
					tank.GetComponent<Easytankhealth>().HealthBar.value, EasymyScore.myScore, attack.BombText.text ?? attack.curNum.ToString(),
					enemy ? enemy.CurHealth.ToString() : "destroyed");
		}
		// Enabled scripts become null, which string.Join writes as empty text.
		Console.WriteLine("time scale {0}; scripts turned off by the pause: {1}", Time.timeScale,
			string.Join(", ", Array.ConvertAll(new MonoBehaviour[] { tank.GetComponent<tankcontrol>(), attack, tank.GetComponent<EasymyScore>(), tank.GetComponent<Easytankhealth>() },
				s => s.enabled ? null : s.GetType().Name)));
	}
}
