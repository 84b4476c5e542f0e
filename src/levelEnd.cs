/*
 * On entering a "winpoint" trigger, shows a mission-complete object and waits three seconds as a
 * coroutine. It then loads the "EasyMediumHard" scene and sets LevelLoaded.
 */
using System;
using System.Collections;
using UnityEngine;

[Serializable]
public class levelEnd : MonoBehaviour {
	[NonSerialized]
	public static object LevelLoaded;
	public Transform missionComplete;
	public Transform loading;
	public virtual void Update() {
	}
	public virtual IEnumerator OnTriggerEnter(Collider hit) {
		if (hit.gameObject.tag == "winpoint") {
			Instantiate(missionComplete, transform.position, Quaternion.identity);
			yield return new WaitForSeconds(3);
			Application.LoadLevel("EasyMediumHard");
			LevelLoaded = true;
		}
	}
	public virtual void Main() {
	}
}
