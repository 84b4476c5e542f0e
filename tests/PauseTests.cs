/*
 * Checks the pause controllers, the resume buttons and the pause-menu level buttons against tanks
 * built by TankTest. The ChoosedTank preference picks the tank whose four scripts a pause turns
 * off: values 1, 2 and 3 go with tags Tank0, Tank1 and Tank2. A resume turns those scripts back on
 * after its delay. Time.timeScale tells whether the game is paused.
 */
using System;
using UnityEngine;
using Xunit;

public class PauseTests : TankTest {
	static readonly string[] Difficulties = { "Easy", "Medium", "Hard" };

	static dynamic Controller(string difficulty) {
		GameObject owner = Obj("pause");
		// Picks the controller type by difficulty. Its pause menu starts hidden, and its pause
		// texture covers x 0–100, y 500–600, so Touch(50, 550) lands on it.
		dynamic controller = Add(owner, difficulty == "Easy" ? typeof(EasyPauseController) : difficulty == "Medium" ? typeof(MediumPauseController) : typeof(HardPauseController));
		controller.pauseMenu = Obj("menu", active: false);
		controller.PauseBTN = Obj("button").AddComponent<GUITexture>();
		controller.PauseBTN.pixelInset = new Rect(0, 500, 100, 100);
		return controller;
	}

	[Fact]
	public void PausingStopsTimeAndTurnsOffOnlyTheChosenTanksScripts() {
		// ChoosedTank 3 goes with tag Tank2, so only the second tank should be paused.
		PlayerPrefs.SetInt("ChoosedTank", 3);
		GameObject other = Tank("Easy", "Tank0"), chosen = Tank("Easy", "Tank2");
		dynamic controller = Controller("Easy");
		Engine.Frame(0.02f);
		Engine.keys.Add("p");
		Engine.Frame(0.02f);
		Assert.Equal(0, Time.timeScale);
		Assert.True(controller.pauseMenu.activeSelf && !controller.Plan.activeSelf && !controller.Radar.activeSelf);
		Assert.All(Enabled(chosen, "Easy"), Assert.False);
		Assert.All(Enabled(other, "Easy"), Assert.True);
	}

	[Fact]
	public void EscapePAndATouchOnThePauseTexturePauseEachDifficulty() {
		foreach (string difficulty in Difficulties)
			foreach (string input in new[] { "escape", "p", "touch" }) {
				Engine.Reset();
				// ChoosedTank 1 matches the default tag, Tank0.
				PlayerPrefs.SetInt("ChoosedTank", 1);
				GameObject tank = Tank(difficulty);
				Controller(difficulty);
				Engine.Frame(0.02f);
				if (input == "touch")
					Touch(50, 550);
				else {
					Engine.keys.Add(input);
					Engine.Frame(0.02f);
				}
				Assert.Equal(0, Time.timeScale);
				Assert.All(Enabled(tank, difficulty), Assert.False);
			}
	}

	[Fact]
	public void EachResumeTurnsItsOwnScriptsBackOnAfterTheClick() {
		var resumes = new[] { typeof(resumeEasy), typeof(resumeMed), typeof(resumeHard) };
		for (int i = 0; i < 3; i++) {
			Engine.Reset();
			PlayerPrefs.SetInt("ChoosedTank", 2);
			GameObject tank = Tank(Difficulties[i], "Tank1");
			dynamic controller = Controller(Difficulties[i]);
			GameObject button = Obj("resume");
			button.AddComponent<AudioSource>();
			dynamic resume = Add(button, resumes[i]);
			Engine.Frame(0.02f);
			// The resume shares the controller's menu, Plan and Radar so it can undo what the
			// pause changed.
			resume.pauseMenu = controller.pauseMenu;
			resume.Plan = controller.Plan;
			resume.Radar = controller.Radar;
			Engine.keys.Add("p");
			Engine.Frame(0.02f);
			// Clearing the key stops p from pausing again on later frames.
			Engine.keys.Clear();
			Click((Component)resume);
			// Time restarts on the click, but the scripts stay off for 19 frames and come back on
			// the 20th, 0.4 s after the click.
			Assert.Equal(1, Time.timeScale);
			Run(0.38f);
			Assert.All(Enabled(tank, Difficulties[i]), Assert.False);
			Run(0.02f);
			Assert.All(Enabled(tank, Difficulties[i]), Assert.True);
			Assert.True(!controller.pauseMenu.activeSelf && controller.Plan.activeSelf && controller.Radar.activeSelf);
		}
	}

	[Fact]
	public void SimplePauseTurnsOffThreeScriptsAndResumeTurnsThemOnAtOnce() {
		GameObject tank = Tank();
		var pause = Make<SimplePauseController>();
		var resume = Make<resume>();
		resume.pauseMenu = pause.pauseMenu = Obj("menu", active: false);
		resume.dababaty = pause.dababaty = tank.transform;
		Engine.Frame(0.02f);
		Engine.keys.Add("escape");
		Engine.Frame(0.02f);
		Engine.keys.Clear();
		// Escape turns off the first three scripts and leaves the health script on.
		Assert.Equal(new[] { false, false, false, true }, Enabled(tank, "Easy"));
		Assert.Equal(0, Time.timeScale);
		// Turning health off first shows that resume turns on tankcontrol, mytankattack and the
		// health script, but not EasymyScore.
		tank.GetComponent<Easytankhealth>().enabled = false;
		Click(resume);
		Assert.Equal(new[] { true, true, false, true }, Enabled(tank, "Easy"));
		Assert.Equal((1f, false), (Time.timeScale, pause.pauseMenu.activeSelf));
	}

	[Fact]
	public void PauseMenuButtonsLoadTheirLevelsWithTimeRunning() {
		var toMain = Clicked<PauseToMain>();
		Time.timeScale = 0;
		// The click restores timeScale at once, and cyrorel-batter loads 10 frames, or 0.2 s,
		// later.
		Click(toMain);
		Assert.Equal(1, Time.timeScale);
		Run(0.18f);
		Assert.Equal("", Level);
		Run(0.02f);
		Assert.Equal("cyrorel-batter", Level);
		var menu = Clicked<goMainmenue>();
		menu.LoadingBar = Obj("bar", active: false);
		Click(menu);
		Assert.True(menu.LoadingBar.activeSelf);
		// With time stopped again the load still arrives after about 2 s: after 99 frames the
		// level is unchanged, and within 2 more frames moh-batter loads and timeScale returns to
		// 1.
		Time.timeScale = 0;
		Run(1.98f);
		Assert.Equal("cyrorel-batter", Level);
		Run(0.04f);
		Assert.Equal(("moh-batter", 1f), (Level, Time.timeScale));
	}
}

public class RetryTests : EngineTest {
	static dynamic Retry(Type type) {
		GameObject button = Obj("retry");
		button.AddComponent<AudioSource>();
		dynamic retry = Add(button, type);
		retry.LoadingBar = Obj("bar", active: false);
		Engine.Frame(0.02f);
		return retry;
	}

	[Fact]
	public void EachRetryReloadsItsOwnMapAfterItsInterstitial() {
		InterstitialAd ads = Ad("IntAds"), video = Ad("IntAdsVideo");
		// Each row names the retry script, its map, and the ad object it should show.
		var retries = new (Type type, string map, InterstitialAd ad)[] {
			(typeof(RetryEj), "EasyJungle", ads), (typeof(RetryES), "EasySnow", video), (typeof(RetryED), "EasyDesert", ads),
			(typeof(RetryMj), "MediumJungle", ads), (typeof(RetryMS), "MediumSnow", video), (typeof(RetryMD), "MediumDesert", ads),
			(typeof(RetryHj), "HardJungle", ads), (typeof(RetryHS), "HardSnow", ads), (typeof(RetryHD), "HardDesert", video) };
		foreach (var (type, map, ad) in retries) {
			dynamic retry = Retry(type);
			// Counts taken before the click, so the asserts see exactly one showing per retry,
			// coming from the named ad.
			int shown = ad.shown, all = ads.shown + video.shown;
			Time.timeScale = 0;
			Click((Component)retry);
			Assert.True(retry.LoadingBar.activeSelf);
			Assert.Equal((shown + 1, all + 1), (ad.shown, ads.shown + video.shown));
			// 248 frames leave the map unloaded and 3 more load it, about 5 s after the click,
			// even with timeScale at 0.
			Run(4.96f);
			Assert.NotEqual(map, Level);
			Run(0.06f);
			Assert.Equal(map, Level);
		}
	}

	[Fact]
	public void ARetryWithoutItsAdObjectStillReloadsAndRetryLoadsLevelTwo() {
		foreach (var (type, map) in new[] { (typeof(RetryEj), "EasyJungle"), (typeof(RetryES), "EasySnow") }) {
			// No ad objects exist in this test, and both retries still load their maps within 250
			// frames.
			Click((Component)Retry(type));
			Run(5);
			Assert.Equal(map, Level);
		}
		// Retry loads EasyMediumHard on the next frame.
		Click(Make<Retry>());
		Engine.Frame(0.02f);
		Assert.Equal("EasyMediumHard", Level);
	}
}
