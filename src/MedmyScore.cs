/*
 * Holds a shared static score with fixed bonuses and penalties, and writes it to a UI text on each
 * physics step.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

[Serializable]
public class MedmyScore : MonoBehaviour {
	[NonSerialized]
	public static int myScore;
	public Text PointsText;
	public static void decreaseScore() {
		// Penalties floor at 0, so 300 minus 500 gives 0. Bonuses have no cap.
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
