/*
 * Tints its renderer red on hover and white on exit, and quits the application when clicked.
 */
using System;
using UnityEngine;

[Serializable]
public class QuitButton : MonoBehaviour {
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
		Application.Quit();
	}
	public virtual void Main() {
	}
}
