/*
 * Checks how the health scripts turn hits, pickups and an empty bar into health, score, wrecks and
 * level loads. RoundTests drives the Easy and Medium tank scripts through the bar, the score and
 * the end-of-round rating. OtherHealthTests hits player, tank, armor and jeep scripts with tagged
 * shots from TankTest.Hit. EnemyHealthTests covers the two enemy scripts, their fill bars, enemy
 * counts and box drops. Results are read back through static score and count fields and through
 * GameObject.Find on clone names.
 */
using System;
using System.Linq;
using UnityEngine;
using Xunit;

public class RoundTests : TankTest {
	/// <summary>
	/// For each difficulty: the fraction of the bar one small hit removes, and the PlayerPrefs key
	/// that holds the best score.
	/// </summary>
	static readonly (string difficulty, float cut, string best)[] Kinds = { ("Easy", 0.04f, "score"), ("Medium", 0.065f, "Mscore") };

	static int Score(string difficulty) {
		return difficulty == "Easy" ? EasymyScore.myScore : mediumMyScore.myScore;
	}

	static void SetScore(string difficulty, int score) {
		if (difficulty == "Easy")
			EasymyScore.myScore = score;
		else
			mediumMyScore.myScore = score;
	}

	/// <summary>
	/// Index 3 of Scripts is the name of the health script for that difficulty.
	/// </summary>
	static dynamic Health(GameObject tank, string difficulty) {
		return tank.GetComponent(Scripts(difficulty)[3]);
	}

	[Fact]
	public void ASmallHitCutsTheBarAndTheScoreNotBelowZero() {
		foreach (var (difficulty, cut, _) in Kinds) {
			Engine.Reset();
			GameObject tank = Tank(difficulty);
			// Score 999 and count 3 are set so the first frame can be seen resetting both to zero.
			SetScore(difficulty, 999);
			insta.enemyTankCount = 3;
			// It is disabled before the first frame, and the Enabled assert below shows that this
			// frame turns tankcontrol back on.
			tank.GetComponent<tankcontrol>().enabled = false;
			Engine.Frame(0.02f);
			Assert.Equal((0, 0), (Score(difficulty), insta.enemyTankCount));
			Assert.All(Enabled(tank, difficulty), Assert.True);
			SetScore(difficulty, 700);
			// From 700, one small hit leaves a score of 200 and a bar of 1 − cut, which is 0.96 on
			// Easy. The next hit would take the score to -300 but stops it at 0.
			Hit(tank, "small hit");
			Assert.Equal(1 - cut, (float)Health(tank, difficulty).HealthBar.value, 4);
			Assert.Equal(200, Score(difficulty));
			Hit(tank, "small hit");
			Assert.Equal(0, Score(difficulty));
			SetScore(difficulty, 1234);
			Engine.Frame(0.02f);
			// Index 2 is the score script, whose text shows the new score one frame after it
			// changes.
			Assert.Equal("1234", (string)((dynamic)tank.GetComponent(Scripts(difficulty)[2])).PointsText.text);
		}
	}

	[Fact]
	public void AnEmptyBarEndsTheRoundASecondLaterAndSavesABetterBest() {
		foreach (var (difficulty, _, best) in Kinds) {
			Engine.Reset();
			PlayerPrefs.SetInt(best, 4000);
			GameObject tank = Tank(difficulty);
			dynamic health = Health(tank, difficulty);
			Engine.Frame(0.02f);
			SetScore(difficulty, 6000);
			// Emptying the bar spawns a wreck and unparents the camera on the next frame.
			health.HealthBar.value = 0f;
			Engine.Frame(0.02f);
			Assert.NotNull(GameObject.Find("wreck(Clone)"));
			Assert.Null(health.cam.parent);
			// 48 frames leave time running and 2 more stop it, so the round ends 50 frames, or one
			// second, after the bar empties.
			Run(0.96f);
			Assert.Equal(1, Time.timeScale);
			Run(0.04f);
			Assert.Equal(0, Time.timeScale);
			Assert.All(Enabled(tank, difficulty), Assert.False);
			Assert.True(health.Good.activeSelf && health.printed.activeSelf && !health.Plan.activeSelf);
			// The new score of 6000 is shown beside the old best of 4000, while 6000 is stored as
			// the best.
			Assert.Equal(("6000", "4000", 6000), ((string)health.pscore.text, (string)health.pbestscore.text, PlayerPrefs.GetInt(best)));
			SetScore(difficulty, 3000);
			// A second, lower score of 3000 leaves the stored best at 6000, and the best text now
			// shows that value.
			health.TimeZeroAndScore();
			Assert.Equal(("6000", 6000), ((string)health.pbestscore.text, PlayerPrefs.GetInt(best)));
			UnityEngine.Object.Destroy(GameObject.Find("wreck(Clone)"));
			Time.timeScale = 1;
			// With the wreck removed and time restored, another second brings no new wreck and no
			// stop, so the end sequence does not run again.
			Run(1);
			Assert.Equal((1f, null), (Time.timeScale, GameObject.Find("wreck(Clone)")));
		}
	}

	[Fact]
	public void EachRatingBandShowsItsPanelAtItsEdges() {
		string[] panels = { "Notgood", "Acceptable", "Good", "Competent", "Superior" };
		// Each pair is a score and the index of the panel it should show. Each edge is the top of
		// one band or the bottom of the next, so 3000 gives Notgood and 3001 gives Acceptable.
		var edges = new[] { (0, 0), (3000, 0), (3001, 1), (5500, 1), (5501, 2), (7500, 2), (7501, 3), (20000, 3), (20001, 4) };
		foreach (var (difficulty, _, _) in Kinds) {
			dynamic health = Health(Tank(difficulty), difficulty);
			Engine.Frame(0.02f);
			foreach (var (score, panel) in edges) {
				// The panels are read through reflection each time and all hidden first, so the
				// asserts see only the panel showScore turned on.
				GameObject[] shown = panels.Select(p => (GameObject)health.GetType().GetField(p).GetValue(health)).ToArray();
				foreach (GameObject p in shown)
					p.SetActive(false);
				SetScore(difficulty, score);
				health.showScore();
				Assert.Equal(panel, Array.FindIndex(shown, p => p.activeSelf));
				Assert.Single(shown, p => p.activeSelf);
			}
		}
	}

	[Fact]
	public void Health25IsTakenOnlyBelowAFullBar() {
		foreach (var (difficulty, _, _) in Kinds) {
			Engine.Reset();
			GameObject tank = Tank(difficulty);
			Engine.Frame(0.02f);
			// Hit returns the pickup, and a destroyed GameObject converts to false, so true here
			// means the full bar left the pickup in place.
			GameObject full = Hit(tank, "health25", true);
			Engine.Frame(0.02f);
			Assert.True(full);
			Health(tank, difficulty).HealthBar.value = 0.5f;
			GameObject taken = Hit(tank, "health25", true);
			Engine.Frame(0.02f);
			Assert.False(taken);
			// At half a bar the pickup is taken and adds 0.25, giving 0.75.
			Assert.Equal(0.75f, (float)Health(tank, difficulty).HealthBar.value, 4);
		}
	}

	[Fact]
	public void MedmyScoreKeepsTheSameRules() {
		var score = Make<MedmyScore>();
		score.PointsText = Obj().AddComponent<UnityEngine.UI.Text>();
		MedmyScore.myScore = 300;
		// 300 less the decrease stops at 0, not below it.
		MedmyScore.decreaseScore();
		Assert.Equal(0, MedmyScore.myScore);
		MedmyScore.increaseScore();
		MedmyScore.increaseScore2();
		MedmyScore.loghomDecreaseScore();
		Engine.Frame(0.02f);
		// The three calls together bring the score from 0 to 1000, which is shown after one frame;
		// one more loghomDecreaseScore returns it to 0.
		Assert.Equal("1000", score.PointsText.text);
		MedmyScore.loghomDecreaseScore();
		Assert.Equal(0, MedmyScore.myScore);
	}
}

public class OtherHealthTests : TankTest {
	[Fact]
	public void PlayerHealthTakesHitsAndPickupsUnderFullAndDiesAtZero() {
		// LoghomExp gets the blast prefab so the loghom pickup can be seen spawning blast(Clone).
		var player = (PlayerHealth)Target(typeof(PlayerHealth), 0);
		player.LoghomExp = Prefab("blast");
		Engine.Frame(0.02f);
		myScore.Score = 700;
		// Here a small hit takes 5 health and 500 score, leaving 95 health and a score of 200 from
		// 700.
		Hit(player.gameObject, "small hit");
		Assert.Equal((95f, 200), (player.CurHealth, myScore.Score));
		// health25 is taken at 95 and fills the bar to 100, so health50 then meets a full bar and
		// stays in the scene.
		GameObject first = Hit(player.gameObject, "health25", true), second = Hit(player.gameObject, "health50", true);
		Engine.Frame(0.02f);
		Assert.Equal((100f, false, true), (player.CurHealth, (bool)first, (bool)second));
		Assert.Contains(Engine.drawn, d => d.position.width == 300 && d.text == "Health : 100");
		// loghom takes 50, from 100 to 50, is consumed, and leaves a blast.
		GameObject loghom = Hit(player.gameObject, "loghom", true);
		Engine.Frame(0.02f);
		Assert.Equal((50f, false), (player.CurHealth, (bool)loghom));
		Assert.NotNull(GameObject.Find("blast(Clone)"));
		// health100 refills to 100, and two more loghoms take it to 50 and then 0, where the
		// player object is destroyed.
		Hit(player.gameObject, "health100", true);
		Assert.Equal(100f, player.CurHealth);
		Hit(player.gameObject, "loghom", true);
		Hit(player.gameObject, "loghom", true);
		Engine.Frame(0.02f);
		Assert.False(player.gameObject);
	}

	[Fact]
	public void EachHitTagCutsItsHealthAndScores() {
		// Each row gives the script, the tag, the health left from 100 after one hit, and the
		// score added across EasymyScore and myScore. A very big hit leaves 98.7 on TankHealth but
		// 98.8 on ArmorHealth.
		var cuts = new (Type type, string tag, float health, int score)[] {
			(typeof(TankHealth), "small hit", 90, 0), (typeof(TankHealth), "big hit", 50, 1000), (typeof(TankHealth), "very big hit", 98.7f, 0),
			(typeof(ArmorHealth), "small hit", 90, 0), (typeof(ArmorHealth), "big hit", 50, 1000), (typeof(ArmorHealth), "very big hit", 98.8f, 0),
			(typeof(ArmorHealth), "killer hit", 20, 0), (typeof(PlayerHealth2), "big hit", 75, 0) };
		for (int i = 0; i < cuts.Length; i++) {
			EasymyScore.myScore = myScore.Score = 0;
			// Targets stay in the scene, so each one sits 10 units further along x than the last,
			// keeping each new shot away from earlier targets.
			dynamic health = Target(cuts[i].type, 10 * i);
			Hit(health.gameObject, cuts[i].tag);
			Assert.Equal(cuts[i].health, (float)health.CurHealth, 4);
			Assert.Equal(cuts[i].score, EasymyScore.myScore + myScore.Score);
		}
	}

	[Fact]
	public void DeathsLeaveAWreckAndEndWhereTheyShould() {
		dynamic tank = Target(typeof(TankHealth), 0), jeep = Target(typeof(JeepHealth), 10), player = Target(typeof(PlayerHealth2), 20);
		myScore.Score = 0;
		Hit(tank.gameObject, "killer hit");
		Hit(jeep.gameObject, "big hit");
		// From 30, two 25-point big hits leave -20, and no level loads.
		player.CurHealth = 30f;
		Hit(player.gameObject, "big hit");
		Hit(player.gameObject, "big hit");
		Engine.Frame(0.02f);
		// The tank and the jeep both die, leave a wreck, and add 1000 each to myScore, 2000 in
		// all.
		Assert.False(tank.gameObject || jeep.gameObject);
		Assert.NotNull(GameObject.Find("wreck(Clone)"));
		Assert.Equal((2000, -20f, ""), (myScore.Score, (float)player.CurHealth, Level));
		// From 25, one big hit reaches 0 and loads moh-batter.
		player.CurHealth = 25f;
		Hit(player.gameObject, "big hit");
		Assert.Equal("moh-batter", Level);
		Application.LoadLevel("HardSnow");
		Engine.Frame(0.02f);
		dynamic armor = Target(typeof(ArmorHealth), 30);
		armor.CurHealth = 50f;
		// In HardSnow, an armor at 50 dies from one big hit and also loads moh-batter.
		Hit(armor.gameObject, "big hit");
		Assert.Equal("moh-batter", Level);
	}

	[Fact]
	public void HitsThatLeaveUnderOneHealthStillLetTheNextHitKill() {
		// Following the table, 9 small hits leave 10. Very big hits take 1.3 from TankHealth and
		// 1.2 from ArmorHealth, so 7 hits leave 0.9 and 8 hits leave 0.4, both under 1 but above
		// zero.
		foreach (var (type, veryBigHits) in new[] { (typeof(TankHealth), 7), (typeof(ArmorHealth), 8) }) {
			dynamic health = Target(type, 10 * veryBigHits);
			for (int i = 0; i < 9 + veryBigHits; i++)
				Hit(health.gameObject, i < 9 ? "small hit" : "very big hit");
			Assert.InRange((float)health.CurHealth, 0.1f, 0.95f);
			Hit(health.gameObject, "small hit");
			Engine.Frame(0.02f);
			// The final small hit must still kill: the tank's object is destroyed, while the armor
			// loads moh-batter.
			Assert.True(type == typeof(TankHealth) ? !health.gameObject : Level == "moh-batter");
		}
	}

	[Fact]
	public void MyScoreShowsItsLabel() {
		Make<myScore>();
		myScore.Score = 1500;
		Engine.Frame(0.02f);
		Assert.Contains(Engine.drawn, d => d.text == "   : 1500");
	}
}

public class EnemyHealthTests : TankTest {
	/// <summary>
	/// Wires the fill image and the one-box list each enemy script uses for its bar and its drop.
	/// </summary>
	static dynamic Enemy(Type type, float x) {
		dynamic health = Target(type, x);
		health.EnemyHealthBar = Obj("bar").AddComponent<UnityEngine.UI.Image>();
		health.boxs = new[] { Prefab("box") };
		return health;
	}

	[Fact]
	public void EachShotTagCutsTheEnemyAndScores() {
		// Each row gives the tag, the damage from 100, and the score. The bar fill follows health
		// as 1 − damage/100, so it is 0.65 after a T90-Shot.
		var shots = new (string tag, float damage, int score)[] { ("Talqa", 3, 50), ("T90-Shot", 35, 1000), ("Wz213-Shot", 35, 1000), ("Plz05-Shot", 35, 1000), ("Cavalera-Shot", 85, 1000), ("T55-Shot", 20, 1000) };
		foreach (Type type in new[] { typeof(EnemyTankHealth), typeof(EnemyTankHealth2) })
			for (int i = 0; i < shots.Length; i++) {
				EasymyScore.myScore = mediumMyScore.myScore = 0;
				// EnemyTankHealth2 targets start at x 100, so the objects from the two loops never
				// share a place.
				dynamic enemy = Enemy(type, 10 * i + (type == typeof(EnemyTankHealth) ? 0 : 100));
				Hit(enemy.gameObject, shots[i].tag);
				Assert.Equal(100 - shots[i].damage, (float)enemy.CurHealth);
				Assert.Equal(1 - shots[i].damage / 100, (float)enemy.EnemyHealthBar.fillAmount, 4);
				// EnemyTankHealth scores into EasymyScore, and EnemyTankHealth2 scores into
				// mediumMyScore.
				Assert.Equal(shots[i].score, type == typeof(EnemyTankHealth) ? EasymyScore.myScore : mediumMyScore.myScore);
			}
	}

	[Fact]
	public void AKilledEnemyDropsTheCountLeavesAWreckAndABoxWhenThePickFallsOnOne() {
		int x = 0;
		foreach (Type type in new[] { typeof(EnemyTankHealth), typeof(EnemyTankHealth2) })
			for (int seed = 0; seed < 12; seed++) {
				// The test draws once from the seeded generator to predict the drop, then reseeds
				// so the script's own draw repeats it. A box is expected when Range(0, 5), or
				// Range(0, 6) for EnemyTankHealth2, gives 0.
				UnityEngine.Random.InitState(seed);
				bool box = UnityEngine.Random.Range(0, type == typeof(EnemyTankHealth) ? 5 : 6) < 1;
				UnityEngine.Random.InitState(seed);
				insta.enemyTankCount = insta2.enemyTankCount = 5;
				dynamic enemy = Enemy(type, x += 20);
				// 85 + 35 = 120 damage exceeds the 100 health, so the second shot kills.
				Hit(enemy.gameObject, "Cavalera-Shot");
				Hit(enemy.gameObject, "T90-Shot");
				Engine.Frame(0.02f);
				Assert.False(enemy.gameObject);
				// EnemyTankHealth lowers insta's count and EnemyTankHealth2 lowers insta2's, each
				// from 5 to 4.
				Assert.Equal(type == typeof(EnemyTankHealth) ? (4, 5) : (5, 4), (insta.enemyTankCount, insta2.enemyTankCount));
				foreach (string left in new[] { "wreck(Clone)", "box(Clone)" }) {
					GameObject found = GameObject.Find(left);
					Assert.Equal(left == "wreck(Clone)" || box, found != null);
					// Leftovers are removed so the next seed's Find sees only its own wreck and
					// box.
					if (found != null)
						UnityEngine.Object.Destroy(found);
				}
				Engine.Frame(0.02f);
			}
	}
}
