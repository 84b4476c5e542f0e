/*
 * Checks menu scripts that load levels, open or close the exit window, or quit. The tests call
 * their button methods, send mouse messages, or place a GUI click through Engine.click. Timing is
 * counted in 0.02-second frames: each test stops one frame short of a script's delay, asserts that
 * nothing has happened, then runs one more frame. Ad objects kept through loads count how many
 * interstitials each button shows.
 */
using System;
using UnityEngine;
using Xunit;

public class MenuTests : EngineTest {
	[Fact]
	public void MainMenuButtonsLoadTheirLevelsAndSendTheInterstitial() {
		InterstitialAd ads = Ad("IntAds"), video = Ad("IntAdsVideo");
		var menu = Make<ButtonsManager>("menu");
		menu.Loading = Obj("Loading", active: false);
		// Kept through loads so the same menu and Loading object receive every button call in the
		// loop.
		UnityEngine.Object.DontDestroyOnLoad(menu);
		UnityEngine.Object.DontDestroyOnLoad(menu.Loading);
		Engine.Frame(0.02f);
		// The ad counts are cumulative. The easy maps each add one IntAds showing and the medium
		// maps one IntAdsVideo showing, while the hard maps add IntAds, IntAds, then IntAdsVideo.
		var buttons = new (Action button, string level, int ads, int video)[] {
			(menu.PlayGameButton, "TanksSelection", 0, 0), (menu.HowToPlay, "InstructionScene", 0, 0),
			(menu.BackToEMH, "EasyMediumHard", 0, 0), (menu.MainMenu, "moh-batter", 0, 0),
			(menu.GoEasyScene, "E-JungleSnowCity", 0, 0), (menu.GoMedSene, "M-JungleSnowCity", 0, 0), (menu.GoHardScene, "H-JungleSnowCity", 0, 0),
			(menu.GoEasyJungle, "EasyJungle", 1, 0), (menu.GoEasySnow, "EasySnow", 2, 0), (menu.GoEasyDesert, "EasyDesert", 3, 0),
			(menu.GoMediumJungle, "MediumJungle", 3, 1), (menu.GoMediumSnow, "MediumSnow", 3, 2), (menu.GoMediumDesert, "MediumDesert", 3, 3),
			(menu.GoHardJungle, "HardJungle", 4, 3), (menu.GoHardSnow, "HardSnow", 5, 3), (menu.GoHardDesert, "HardDesert", 5, 4),
		};
		foreach (var (button, level, adsShown, videoShown) in buttons) {
			button();
			Engine.Frame(0.02f);
			Assert.Equal((level, adsShown, videoShown), (Level, ads.shown, video.shown));
		}
		Assert.True(menu.Loading.activeSelf);
		// ExitGame is called first with exitWindow and MainButtonsPanel unset, where it must not
		// throw. Once both are set, it opens the window and hides the panel.
		menu.ExitGame();
		menu.exitWindow = Obj("exit", active: false);
		menu.MainButtonsPanel = Obj("panel");
		menu.ExitGame();
		Assert.True(menu.exitWindow.activeSelf);
		Assert.False(menu.MainButtonsPanel.activeSelf);
	}
}

public class ExitTests : EngineTest {
	[Fact]
	public void ExitCancelClosesTheWindowAfterItsDelay() {
		var cancel = Clicked<ExitCancelButton>();
		cancel.ExitWindow = Obj("exit");
		cancel.MainButtonsPanel = Obj("panel", active: false);
		buttonsBatter.ShowButtons = false;
		Click(cancel);
		// 12 frames keep the window open, and the 13th frame, at 0.26 s, closes it.
		Run(0.24f);
		Assert.True(cancel.ExitWindow.activeSelf);
		Run(0.02f);
		Assert.False(cancel.ExitWindow.activeSelf);
		Assert.True(cancel.MainButtonsPanel.activeSelf);
		// Closing also sets the static buttonsBatter.ShowButtons back to true and plays one sound.
		Assert.True(buttonsBatter.ShowButtons);
		Assert.Single(cancel.GetComponent<AudioSource>().played);
	}

	[Fact]
	public void QuittingWaitsItsDelay() {
		var quitting = Make<PlayButton>();
		quitting.quitBtn = true;
		// The delays are 0.26 s and 0.4 s for the two OnMouseDown scripts, and none for the two
		// OnMouseUp ones.
		var pairs = new (Component script, string message, float delay)[] {
			(Clicked<YesExit>(), "OnMouseDown", 0.26f), (Clicked<exitGame>(), "OnMouseDown", 0.4f), (Make<QuitButton>(), "OnMouseUp", 0), (quitting, "OnMouseUp", 0) };
		foreach (var (script, message, delay) in pairs) {
			Engine.quit = false;
			Click(script, message);
			// For a zero delay this runs no frames, and the assert after it holds trivially.
			Run(delay - 0.02f);
			Assert.False(Engine.quit && delay > 0);
			Run(0.02f);
			Assert.True(Engine.quit);
		}
	}

	[Fact]
	public void QuitAndPlayButtonsTurnRedOnHoverAndPlayLoadsTheMenu() {
		foreach (Component button in new Component[] { Make<QuitButton>(), Make<PlayButton>() }) {
			var look = button.gameObject.AddComponent<Renderer>().material;
			// Each button turns its material red on mouse enter and white on mouse exit.
			Click(button, "OnMouseEnter");
			Assert.Equal(Color.red, look.color);
			Click(button, "OnMouseExit");
			Assert.Equal(Color.white, look.color);
		}
		Click(Make<PlayButton>(), "OnMouseUp");
		Engine.Frame(0.02f);
		Assert.Equal("moh-batter", Level);
	}
}

public class DifficultyMenuTests : EngineTest {
	public static void Place(MonoBehaviour menu, params string[] tops) {
		// Sets every width field to 1, every height field to 0.25, and the named top fields to 0,
		// 0.25, 0.5 and 0.75, giving four equal bands stacked in the given order.
		foreach (var field in menu.GetType().GetFields())
			if (field.Name.StartsWith("width"))
				field.SetValue(menu, 1f);
			else if (field.Name.StartsWith("height"))
				field.SetValue(menu, 0.25f);
		for (int i = 0; i < tops.Length; i++)
			menu.GetType().GetField(tops[i]).SetValue(menu, i * 0.25f);
	}

	public static void Press(int button) {
		// Clicks at x 400 and y 75 + 150 × button, which is 225 for button 1, aiming at the band
		// Place gave that index.
		Engine.click = new Vector2(400, 75 + 150 * button);
		Engine.Frame(0.02f);
	}

	[Fact]
	public void EachGuiButtonLoadsItsLevelAfterTheClick() {
		string[] levels = { "E-JungleSnowCity", "M-JungleSnowCity", "H-JungleSnowCity", "moh-batter" };
		for (int i = 0; i < 4; i++) {
			var menu = Clicked<buttonsEMH>();
			Place(menu, "top", "mediumTop", "hardTop", "mainMenuTop");
			Engine.Frame(0.02f);
			string before = Level;
			Press(i);
			// Counting the press frame, 19 frames later nothing has loaded, and the 20th frame,
			// 0.4 s after the click, loads the level.
			Run(0.38f);
			Assert.Equal(before, Level);
			Run(0.02f);
			Assert.Equal(levels[i], Level);
		}
	}

	[Fact]
	public void AClickOutsideEveryButtonLoadsNothing() {
		var menu = Clicked<buttonsEMH>();
		Place(menu, "top", "mediumTop", "hardTop", "mainMenuTop");
		Engine.Frame(0.02f);
		// y 650 lies below 525, the point Press(3) aims at for the last band, so after a full
		// second no level has loaded.
		Engine.click = new Vector2(400, 650);
		Run(1);
		Assert.Equal("", Level);
	}

	[Fact]
	public void ClickedDifficultyButtonsLoadTheirLevels() {
		var buttons = new (Component script, string level)[] { (Clicked<goEasy>(), "E-JungleSnowCity"), (Clicked<goMedium>(), "M-JungleSnowCity"),
			(Clicked<goHard>(), "H-JungleSnowCity"), (Clicked<EasyMediumHardButton>(), "EasyMediumHard") };
		foreach (var (script, level) in buttons) {
			UnityEngine.Object.DontDestroyOnLoad(script);
			Click(script);
			Run(0.38f);
			Assert.NotEqual(level, Level);
			Run(0.02f);
			Assert.Equal(level, Level);
		}
	}
}

public class MapMenuTests : EngineTest {
	/// <summary>
	/// Each map test starts in E-JungleSnowCity with an AdsManager whose two prefabs are tagged
	/// with their names and carry InterstitialAd.
	/// </summary>
	public MapMenuTests() {
		AdsManagerWithPrefabs();
		Engine.Frame(0.02f);
		Application.LoadLevel("E-JungleSnowCity");
		Engine.Frame(0.02f);
	}

	static InterstitialAd KeptAd {
		// Found by name in the loaded level; its shown count tells how many interstitials the
		// menus triggered.
		get { return GameObject.Find("IntAds").GetComponent<InterstitialAd>(); }
	}

	static T Menu<T>(params string[] tops) where T : MonoBehaviour {
		var menu = Clicked<T>();
		DifficultyMenuTests.Place(menu, tops);
		// Set through reflection because T is only known to be a MonoBehaviour.
		menu.GetType().GetField("Loading").SetValue(menu, Obj("Loading", active: false));
		Engine.Frame(0.02f);
		return menu;
	}

	[Fact]
	public void AMapButtonShowsLoadingAndLoadsItsMapAfterTheInterstitial() {
		var ad = KeptAd;
		var menu = Menu<EasyLevelMenu>("top", "snowTop", "desertTop", "backTop");
		DifficultyMenuTests.Press(0);
		Assert.True(menu.Loading.activeSelf);
		Assert.Equal(0.4f, AudioListener.volume);
		Assert.Single(menu.GetComponent<AudioSource>().played);
		// Presses made while the first load is waiting change nothing.
		DifficultyMenuTests.Press(3);
		DifficultyMenuTests.Press(1);
		// The three press frames plus 697 make 700 frames, or 14 s, with no ad and no load; the
		// 701st frame shows the ad and loads EasyJungle.
		Run(13.94f);
		Assert.Equal((0, "E-JungleSnowCity"), (ad.shown, Level));
		Run(0.02f);
		Assert.Equal((1, "EasyJungle"), (ad.shown, Level));
	}

	[Fact]
	public void EachMenuLoadsItsOwnThreeMaps() {
		var ad = KeptAd;
		string[] easy = { "top", "snowTop", "desertTop", "backTop" }, other = { "top", "top1", "top2", "top3" };
		foreach (string difficulty in new[] { "Easy", "Medium", "Hard" })
			for (int map = 0; map < 3; map++) {
				if (difficulty == "Easy")
					Menu<EasyLevelMenu>(easy);
				else if (difficulty == "Medium")
					Menu<MediumLevelMenu>(other);
				else
					Menu<HardLevelMenu>(other);
				DifficultyMenuTests.Press(map);
				// A press plus 700 frames is enough for one ad and one map load, so nine maps give
				// nine showings.
				Run(14);
				Assert.Equal(difficulty + new[] { "Jungle", "Snow", "Desert" }[map], Level);
			}
		Assert.Equal(9, ad.shown);
	}

	[Fact]
	public void BackHidesOnlyItselfAndLoadsTheDifficultyMenu() {
		var menu = Menu<HardLevelMenu>("top", "top1", "top2", "top3");
		// Band 3 opens the first window only.
		DifficultyMenuTests.Press(3);
		Assert.True(menu.windowOpen);
		Assert.False(menu.windowOpen2);
		// Band 2 then shows Loading, and 20 frames later, counting the press, EasyMediumHard
		// loads.
		DifficultyMenuTests.Press(2);
		Assert.True(menu.Loading.activeSelf);
		Run(0.38f);
		Assert.Equal("EasyMediumHard", Level);
	}
}
