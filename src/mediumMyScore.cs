/*
 * Holds the static score for this mode, which the enemy and player health code raise and lower,
 * and writes it to a UI text on each physics step.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

[Serializable]
public class mediumMyScore : MonoBehaviour {
	[NonSerialized]
	public static int myScore;
	public Text PointsText;
	public static void decreaseScore() {
		myScore -= 500;
		if (myScore <= 0) {
			myScore = 0;
		}
	}
	public static void increaseScore2() {
		myScore += 2000;
	}
	public static void increaseScore() {
		myScore += 1000;
	}
	public static void increaseScore3() {
		// This is the smallest bonus, 50 per Talqa hit from EnemyTankHealth2.
		myScore += 50;
	}
	public static void loghomDecreaseScore() {
		myScore -= 2000;
		if (myScore <= 0) {
			myScore = 0;
		}
	}
	public virtual void FixedUpdate() {
		TypeMyScore();
	}
	public virtual void TypeMyScore() {
		PointsText.text = "" + myScore;
	}
	public virtual void Main() {
	}
}
