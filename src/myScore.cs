/*
 * Keeps a static score floored at 0, and draws it as an immediate-mode label at a fixed screen
 * position on each GUI pass.
 */
using System;
using UnityEngine;

[Serializable]
public class myScore : MonoBehaviour {
	[NonSerialized]
	public static int Score;
	public static void decreaseScore() {
		Score -= 500;
		if (Score <= 0) {
			Score = 0;
		}
	}
	public static void increaseScore2() {
		Score += 2000;
	}
	public static void increaseScore() {
		Score += 1000;
	}
	public virtual void OnGUI() {
		GUI.Label(new Rect(740, 17, 250, 25), "   : " + Score);
	}
	public virtual void Main() {
	}
}
