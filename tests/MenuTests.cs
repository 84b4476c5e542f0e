using System;
using UnityEngine;
using Xunit;

public class MenuTests : EngineTest {
	[Fact]
	public void MainMenuButtonsLoadTheirLevelsAndSendTheInterstitial() {
		InterstitialAd ads = Ad("IntAds"), video = Ad("IntAdsVideo");
		var menu = Make<ButtonsManager>("menu");
		menu.Loading = Obj("Loading", active: false);
		UnityEngine.Object.DontDestroyOnLoad(menu);
		UnityEngine.Object.DontDestroyOnLoad(menu.Loading);
		Engine.Frame(0.02f);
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
		menu.ExitGame();
		menu.exitWindow = Obj("exit", active: false);
		menu.MainButtonsPanel = Obj("panel");
		menu.ExitGame();
		Assert.True(menu.exitWindow.activeSelf);
		Assert.False(menu.MainButtonsPanel.activeSelf);
	}
}
