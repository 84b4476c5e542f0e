/*
 * Gives a jeep health that a "big hit" collision drains while adding 2000 to myScore.Score. At
 * exactly zero health it spawns a wreck and removes the jeep.
 */
using System;
using UnityEngine;

[Serializable]
public class JeepHealth : MonoBehaviour {
	public float FullHealth;
	public float CurHealth;
	public Transform JeepModamer;
	public JeepHealth() {
		FullHealth = 100;
		CurHealth = FullHealth;
	}
	public virtual void Update() {
	}
	public virtual void OnCollisionEnter(Collision hit) {
		if (hit.gameObject.tag == "big hit") {
			AdjustHealth(-100);
			myScore.increaseScore2();
		}
	}
	public virtual void AdjustHealth(float Adjust) {
		if (!(CurHealth < 1)) {
			CurHealth += Adjust;
		} else {
			return;
		}
		// From the default of 100, one -100 hit lands exactly on 0 and takes this branch.
		if (CurHealth == 0) {
			Instantiate(JeepModamer, transform.position, transform.rotation);
			Destroy(gameObject);
		}
		if (!(CurHealth <= FullHealth)) {
			CurHealth = FullHealth;
		}
		if (!(FullHealth >= 1)) {
			FullHealth = 1;
		}
	}
	public virtual void Main() {
	}
}
