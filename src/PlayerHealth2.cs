/*
 * Drains player health by 25 per "big hit" collision. At exactly zero it spawns a wreck, destroys
 * the player and reloads the "moh-batter" scene.
 */
using System;
using UnityEngine;

[Serializable]
public class PlayerHealth2 : MonoBehaviour {
	public float FullHealth;
	public float CurHealth;
	public Transform Modamara;
	public int myScore;
	public PlayerHealth2() {
		FullHealth = 100;
		CurHealth = FullHealth;
	}
	public virtual void Update() {
	}
	public virtual void OnCollisionEnter(Collision hit) {
		if (hit.gameObject.tag == "big hit") {
			AdjustHealth(-25);
		}
	}
	public virtual void AdjustHealth(float Adjust) {
		if (!(CurHealth < 1)) {
			CurHealth += Adjust;
		} else {
			return;
		}
		// From 100, the fourth hit lands on 0. Once health is below 1, every later call returns at
		// once.
		if (CurHealth == 0) {
			Instantiate(Modamara, transform.position, transform.rotation);
			myScore = 100;
			Destroy(gameObject);
			Application.LoadLevel("moh-batter");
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
