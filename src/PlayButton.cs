/*
 * Tints its renderer red on hover and white on exit. A click quits when quitBtn is set and
 * otherwise loads the "moh-batter" scene.
 */
using System;
using UnityEngine;

[Serializable]
public class PlayButton : MonoBehaviour {
	public bool quitBtn;
	public virtual void update() {
	}
	public virtual void OnMouseEnter() {
		GetComponent<Renderer>().material.color = Color.red;
	}
	public virtual void OnMouseExit() {
		GetComponent<Renderer>().material.color = Color.white;
	}
	public virtual void OnMouseUp() {
		if (quitBtn) {
			Application.Quit();
		} else {
			Application.LoadLevel("moh-batter");
		}
	}
	public virtual void Main() {
	}
}
