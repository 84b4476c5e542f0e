/*
 * Spawns one named prefab on a timer and counts it in a static field, lowering the count once the
 * spawned object is gone.
 */
using System;
using UnityEngine;

[Serializable]
public class instaQazaef : MonoBehaviour {
	public GameObject SpawnPrefab;
	public int timeDelay;
	public int instaEvery;
	public int QazaefLimit;
	[NonSerialized]
	public static int QazaefCount;
	public instaQazaef() {
		timeDelay = 20;
		instaEvery = 20;
		QazaefLimit = 1;
	}
	public virtual void Update() {
		if (QazaefCount >= QazaefLimit) {
			CancelInvoke("Esna3");
			// Find matches by name, so the "spawnedThing" name set in Esna3 is how a removed spawn
			// is detected.
			if (GameObject.Find("spawnedThing") == null) {
				QazaefCount--;
			}
			if (QazaefCount <= 1) {
				InvokeRepeating("Esna3", instaEvery, timeDelay);
			}
		}
	}
	public virtual void Esna3() {
		Instantiate(SpawnPrefab, transform.position, Quaternion.identity).name = "spawnedThing";
		QazaefCount++;
	}
	public virtual void Main() {
		InvokeRepeating("Esna3", 20, timeDelay);
	}
}
