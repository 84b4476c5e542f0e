/*
 * Spawns one enemy tank after a delay and then destroys itself, which ends its repeating timer.
 */
using System;
using UnityEngine;

[Serializable]
public class instaTemp : MonoBehaviour {
	public GameObject enemyTank;
	public int timeDelay;
	public int enemyTankLimit;
	public int instaEvery;
	[NonSerialized]
	public static int enemyTankCount;
	public instaTemp() {
		timeDelay = 3;
		enemyTankLimit = 1;
		instaEvery = 20;
	}
	public virtual void Update() {
		if (enemyTankCount >= enemyTankLimit) {
			CancelInvoke("Esna3");
			if (enemyTankCount <= 1) {
				InvokeRepeating("Esna3", instaEvery, timeDelay);
			}
		}
	}
	public virtual void Esna3() {
		Instantiate(enemyTank, transform.position, Quaternion.identity);
		// Esna3 leaves enemyTankCount unchanged, so the branch in Update only runs if the count is
		// set elsewhere.
		Destroy(gameObject);
	}
	public virtual void Main() {
		InvokeRepeating("Esna3", 9, timeDelay);
	}
}
