/*
 * Base class for the engine-driven tests. Each test instance starts from a reset engine with the
 * listed level names passed to Engine.Level. The helpers build objects, press buttons and advance
 * time in fixed 0.02-second frames. Parallel runs are turned off for the assembly because Engine
 * and the score and count fields the tests use are static and shared.
 */
using System;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public abstract class EngineTest {
	protected EngineTest() {
		Engine.Reset();
		// The names are split on single spaces, so none of them may contain a space.
		foreach (string level in "moh-batter TanksSelection EasyMediumHard E-JungleSnowCity M-JungleSnowCity H-JungleSnowCity InstructionScene cyrorel-batter EasyJungle EasySnow EasyDesert MediumJungle MediumSnow MediumDesert HardJungle HardSnow HardDesert".Split(' '))
			Engine.Level(level);
	}

	protected static GameObject Obj(string name = "obj", string tag = "Untagged", bool active = true) {
		var made = new GameObject(name) { tag = tag };
		made.SetActive(active);
		return made;
	}

	protected static T Make<T>(string name = "obj", string tag = "Untagged") where T : Component {
		return Obj(name, tag).AddComponent<T>();
	}

	protected static dynamic Add(GameObject owner, Type type) {
		return owner.AddComponent(type);
	}

	/// <summary>
	/// Gives the script's object an AudioSource, whose played list later tests read to count
	/// sounds.
	/// </summary>
	protected static T Clicked<T>() where T : Component {
		var script = Make<T>();
		script.gameObject.AddComponent<AudioSource>();
		return script;
	}

	/// <summary>
	/// The object's name and tag both equal the given name, and DontDestroyOnLoad keeps it, with
	/// its shown count, through the level loads a test causes.
	/// </summary>
	protected static InterstitialAd Ad(string name) {
		var ad = Make<InterstitialAd>(name, name);
		UnityEngine.Object.DontDestroyOnLoad(ad);
		return ad;
	}

	protected static AdsManager AdsManagerWithPrefabs() {
		var manager = Make<AdsManager>("AdsManager");
		manager.IntAds = Engine.Prefab("IntAds");
		manager.IntAdsVideo = Engine.Prefab("IntAdsVideo");
		foreach (GameObject prefab in new[] { manager.IntAds, manager.IntAdsVideo }) {
			prefab.tag = prefab.name;
			prefab.AddComponent<InterstitialAd>();
		}
		return manager;
	}

	protected static void Click(Component script, string message = "OnMouseDown") {
		script.gameObject.SendMessage(message);
	}

	protected static void Loads(string level, Action button) {
		button();
		Engine.Frame(0.02f);
		Assert.Equal(level, Level);
	}

	/// <summary>
	/// Advances Math.Round(seconds / 0.02) frames, so Run(0.96f) is 48 frames and Run(0.38f) is 19;
	/// a 0.4 s delay therefore shows up one Run(0.02f) after Run(0.38f).
	/// </summary>
	protected static void Run(float seconds) {
		for (int i = 0; i < Math.Round(seconds / 0.02f); i++)
			Engine.Frame(0.02f);
	}

	protected static string Level {
		get { return Application.loadedLevelName; }
	}
}
