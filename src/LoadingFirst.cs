/*
 * Shows a loading screen on wake, then hides it and sets LoadingFirstHide after eight seconds.
 */
using System;
using UnityEngine;

[Serializable]
public class LoadingFirst : MonoBehaviour {
	public GameObject LoadingScreen;
	[NonSerialized]
	public static bool LoadingFirstHide;
	public virtual void Awake() {
		LoadingScreen.SetActive(true);
		LoadingFirstHide = false;
	}
	public virtual void Update() {
		// This is queued anew every frame, so HideLoading keeps repeating.
		Invoke("HideLoading", 8);
	}
	public virtual void HideLoading() {
		LoadingScreen.SetActive(false);
		LoadingFirstHide = true;
	}
	public virtual void Main() {
	}
}
