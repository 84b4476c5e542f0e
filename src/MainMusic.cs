using System;
using UnityEngine;

[Serializable]
public class MainMusic : MonoBehaviour {
	public static bool AudioBegin = true;
	public bool AudioStop;
	public MainMusic() {
	}
	/// <summary>
	/// Plays once and keeps this object alive across scene loads. Clearing AudioBegin stops the
	/// copy in a scene loaded again from starting too.
	/// </summary>
	public virtual void Awake() {
		if (AudioBegin) {
			GetComponent<AudioSource>().Play();
			DontDestroyOnLoad(gameObject);
			AudioBegin = false;
		}
	}
	public virtual void Update() {
		// Scenes with build index 0 to 5 play at 0.65. Every later scene drops to 0.07.
		if (Application.loadedLevel == 0 || Application.loadedLevel == 1 || Application.loadedLevel == 2 || Application.loadedLevel == 3 || Application.loadedLevel == 4 || Application.loadedLevel == 5) {
			GetComponent<AudioSource>().volume = 0.65F;
		} else {
			GetComponent<AudioSource>().volume = 0.07F;
		}
		// Checked every frame, so Stop is called again for as long as AudioStop stays set.
		if (AudioStop) {
			GetComponent<AudioSource>().Stop();
		}
	}
	public virtual void Main() {
	}
}
