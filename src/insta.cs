/*
 * Spawns enemy tanks on a repeating timer, counting them in a static field.
 */
using System;
using UnityEngine;

[Serializable]
public class insta : MonoBehaviour {
	public GameObject enemyTank;
	public int timeDelay;
	public int enemyTankLimit;
	public int instaEvery;
	[NonSerialized]
	public static int enemyTankCount;
	public insta() {
		timeDelay = 3;
		enemyTankLimit = 1;
		instaEvery = 20;
	}
	public virtual void Update() {
		if (enemyTankCount >= enemyTankLimit) {
			CancelInvoke("Esna3");
			// With the default limit of 1 and a count of 1, this cancels and reschedules every
			// frame, which keeps the next spawn 20 seconds away until the count drops.
			if (enemyTankCount <= 1) {
				InvokeRepeating("Esna3", instaEvery, timeDelay);
			}
		}
	}
	public virtual void Esna3() {
		Instantiate(enemyTank, transform.position, Quaternion.identity);
		enemyTankCount++;
	}
	public virtual void Main() {
		InvokeRepeating("Esna3", 9, timeDelay);
	}
}
