/*
 * Tests drive the tank-choice and instruction components through a simulated engine by building
 * objects, stepping frames or time, then asserting which entries of parallel GameObject arrays are
 * active and what "ChoosedTank" holds in PlayerPrefs. The saved value is one-based: a saved n
 * shows index n-1, and a saved 0 falls back to index 0, which is why expectations use
 * Math.Max(saved - 1, 0). Static state such as TanksCon.Index is set at the start of a test
 * because it outlives the objects.
 */
using System;
using System.Linq;
using UnityEngine;
using Xunit;

public class TankChoiceTests : EngineTest {
	static GameObject[] Objs(int count) {
		return Enumerable.Range(0, count).Select(i => Obj("item" + i)).ToArray();
	}

	/// <summary>
	/// Asserts that exactly one item is active before returning its index, so every check also
	/// proves that all the other items are hidden.
	/// </summary>
	static int Shown(GameObject[] items) {
		Assert.Single(items, i => i.activeSelf);
		return Array.FindIndex(items, i => i.activeSelf);
	}

	/// <summary>
	/// Tanks and InfoPanel are parallel five-element arrays, and the assertions expect the same
	/// index to be shown in both.
	/// </summary>
	static NextTank Choice() {
		var choice = Make<NextTank>();
		choice.Tanks = Objs(5);
		choice.InfoPanel = Objs(5);
		return choice;
	}

	[Fact]
	public void NextTankStartShowsTheSavedTankOrTheFirst() {
		// saved runs from 0 to 5, so saved 0 and 1 both expect index 0 and saved 5 expects index
		// 4.
		for (int saved = 0; saved <= 5; saved++) {
			PlayerPrefs.SetInt("ChoosedTank", saved);
			var choice = Choice();
			Engine.Frame(0.02f);
			Assert.Equal(Math.Max(saved - 1, 0), Shown(choice.Tanks));
			Assert.Equal(Math.Max(saved - 1, 0), Shown(choice.InfoPanel));
		}
	}

	[Fact]
	public void TankButtonsSaveTheirChoiceAndKeysSwitch() {
		var choice = Choice();
		Engine.Frame(0.02f);
		for (int i = 0; i < 5; i++) {
			// The buttons Tank25FN to Tank29FN are reached by reflection; button i shows index i
			// and saves i + 1.
			choice.GetType().GetMethod("Tank" + (25 + i) + "FN").Invoke(choice, null);
			Assert.Equal((i, i, i + 1), (Shown(choice.Tanks), Shown(choice.InfoPanel), PlayerPrefs.GetInt("ChoosedTank")));
		}
		// The key "2" selects index 1, matching the one-based saved value.
		Engine.keys.Add("2");
		Engine.Frame(0.02f);
		Assert.Equal(1, Shown(choice.Tanks));
		choice.DeletePrefs();
		Assert.Equal(0, PlayerPrefs.GetInt("ChoosedTank"));
	}

	[Fact]
	public void LoadTankPutsACopyUnderItAtItsHeight() {
		var choice = Choice();
		choice.transform.position = new Vector3(5, 5, 5);
		GameObject prefab = Engine.Prefab("T90");
		prefab.transform.localPosition = new Vector3(1, 2, 3);
		choice.loadTank(prefab);
		Transform copy = choice.transform.Find("T90(Clone)");
		// The copy keeps the prefab's local x and z, but its y becomes 0.71 instead of the
		// prefab's 2.
		Assert.Equal((1f, 0.71f, 3f), (copy.localPosition.x, copy.localPosition.y, copy.localPosition.z));
		// Keeps choice alive across the scene loads that Loads triggers, so both of its handlers
		// can still be called.
		UnityEngine.Object.DontDestroyOnLoad(choice);
		Loads("EasyMediumHard", choice.MainMenu);
		Loads("cyrorel-batter", choice.BackMain);
	}

	[Fact]
	public void ArrowsStepTheIndexWithinThreeTanksAndSaveIt() {
		// Index is static, so it is reset before startup, which saves Index + 1 = 1.
		TanksCon.Index = 0;
		var control = Make<TanksCon>();
		control.Tanks = Objs(3);
		control.InfoPanel = Objs(3);
		Engine.Frame(0.02f);
		Assert.Equal(1, PlayerPrefs.GetInt("ChoosedTank"));
		var right = Make<RightArrow>();
		var left = Make<LeftArrow>();
		right.Tanks = left.Tanks = control.Tanks;
		right.InfoPanel = left.InfoPanel = control.InfoPanel;
		// Right steps from 0 to 1 to 2, then stays at 2, the last of three tanks; left then steps
		// to 1, 0 and stays at 0.
		foreach (int expected in new[] { 1, 2, 2 }) {
			right.RightArrowFn();
			Assert.Equal((expected, expected + 1, expected), (TanksCon.Index, PlayerPrefs.GetInt("ChoosedTank"), Shown(control.Tanks)));
		}
		foreach (int expected in new[] { 1, 0, 0 }) {
			left.LiftArrowFn();
			Assert.Equal((expected, expected + 1, expected), (TanksCon.Index, PlayerPrefs.GetInt("ChoosedTank"), Shown(control.InfoPanel)));
		}
		UnityEngine.Object.DontDestroyOnLoad(control);
		Loads("EasyMediumHard", control.PlayGame);
		Loads("moh-batter", control.BackToMain);
	}

	[Fact]
	public void MySeletedTankShowsTheSavedOneOfThreeAndKeysSave() {
		// Saved 2 shows index 1 and saved 0 shows index 0; in both cases the key "3" then shows
		// index 2 and saves 3.
		foreach (int saved in new[] { 2, 0 }) {
			PlayerPrefs.SetInt("ChoosedTank", saved);
			var selected = Make<MySeletedTank>();
			selected.Tanks = Objs(3);
			Engine.Frame(0.02f);
			Assert.Equal(Math.Max(saved - 1, 0), Shown(selected.Tanks));
			Engine.keys.Add("3");
			Engine.Frame(0.02f);
			Engine.keys.Clear();
			Assert.Equal((2, 3), (Shown(selected.Tanks), PlayerPrefs.GetInt("ChoosedTank")));
			selected.loadTank(Engine.Prefab("T55"));
			Assert.NotNull(GameObject.Find("T55(Clone)"));
		}
	}
}

public class InstructionTests : EngineTest {
	[Fact]
	public void InstructionPanelOpensAfterTheClickAndCloses() {
		var help = Clicked<howToPlayBatter>();
		help.Instruction = Obj("panel", active: false);
		Click(help);
		// The panel stays hidden at 0.38 s and opens by 0.40 s after the click.
		Run(0.38f);
		Assert.False(help.Instruction.activeSelf);
		Run(0.02f);
		Assert.True(help.Instruction.activeSelf);
		var close = Make<closeInstruction>();
		close.Instruction = help.Instruction;
		Click(close);
		Assert.False(help.Instruction.activeSelf);
	}

	[Fact]
	public void TankChoiceHelpFindsTheChosenTankAndShowsItsPanel() {
		// Five objects tagged "tank" and named Tank0 to Tank4; saved 3 must resolve to Tank2.
		GameObject[] tanks = Enumerable.Range(0, 5).Select(i => Obj("tank", "Tank" + i)).ToArray();
		foreach (int saved in new[] { 3, 0 }) {
			PlayerPrefs.SetInt("ChoosedTank", saved);
			// The three helper types expose the same public fields Instruction and dababaty, read
			// and written by reflection.
			MonoBehaviour[] helpers = { Clicked<TankChoiceHelp>(), Clicked<TankChoiceHint>(), Clicked<TankChoiceInstruction>() };
			foreach (MonoBehaviour helper in helpers)
				helper.GetType().GetField("Instruction").SetValue(helper, Obj("panel", active: false));
			Engine.Frame(0.02f);
			foreach (MonoBehaviour helper in helpers) {
				Assert.Same(tanks[Math.Max(saved - 1, 0)], helper.GetType().GetField("dababaty").GetValue(helper));
				Click(helper);
				Assert.True(((GameObject)helper.GetType().GetField("Instruction").GetValue(helper)).activeSelf);
			}
		}
	}

	[Fact]
	public void BackToTheMainMenuRestartsTimeAndLoadsLevelZero() {
		Application.LoadLevel("InstructionScene");
		Engine.Frame(0.02f);
		// Time is frozen first so the click must restore timeScale to 1 before the delayed load at
		// 0.4 s.
		Time.timeScale = 0;
		Click(Make<goMainmenueINS>());
		Assert.Equal(1, Time.timeScale);
		Run(0.38f);
		Assert.Equal("InstructionScene", Level);
		Run(0.02f);
		Assert.Equal("moh-batter", Level);
	}
}
