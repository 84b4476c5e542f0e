/*
 * Tracks an enemy tank's health and its UI bar. Tagged projectile collisions become damage and
 * score through OnCollisionEnter, which feeds AdjustHealth. AdjustHealth owns the death path: it
 * spawns a wreck, may drop a box, and removes the tank.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

[Serializable]
public class EnemyTankHealth2 : MonoBehaviour {
	public float FullHealth;
	public float CurHealth;
	public Transform Modamara;
	public Transform[] boxs;
	public Image EnemyHealthBar;
	public EnemyTankHealth2() {
		FullHealth = 100;
		CurHealth = FullHealth;
	}
	public virtual void Update() {
		if (!(CurHealth > 0)) {
			CurHealth = 0;
		}
	}
	public virtual void OnCollisionEnter(Collision hit) {
		if (hit.gameObject.tag == "Talqa") {
			AdjustHealth(-3);
			// The fill drops by damage divided by 100, so the bar and CurHealth stay in step only
			// while FullHealth is 100.
			EnemyHealthBar.fillAmount = EnemyHealthBar.fillAmount - 0.03F;
			// A Talqa hit scores 50 through increaseScore3, while each -Shot tag below scores
			// 1000.
			mediumMyScore.increaseScore3();
		}
		if (hit.gameObject.tag == "T90-Shot") {
			EnemyHealthBar.fillAmount = EnemyHealthBar.fillAmount - 0.35F;
			AdjustHealth(-35);
			mediumMyScore.increaseScore();
		}
		if (hit.gameObject.tag == "Cavalera-Shot") {
			EnemyHealthBar.fillAmount = EnemyHealthBar.fillAmount - 0.85F;
			AdjustHealth(-85);
			mediumMyScore.increaseScore();
		}
		if (hit.gameObject.tag == "Wz213-Shot") {
			EnemyHealthBar.fillAmount = EnemyHealthBar.fillAmount - 0.35F;
			AdjustHealth(-35);
			mediumMyScore.increaseScore();
		}
		if (hit.gameObject.tag == "Plz05-Shot") {
			EnemyHealthBar.fillAmount = EnemyHealthBar.fillAmount - 0.35F;
			AdjustHealth(-35);
			mediumMyScore.increaseScore();
		}
		if (hit.gameObject.tag == "T55-Shot") {
			EnemyHealthBar.fillAmount = EnemyHealthBar.fillAmount - 0.2F;
			AdjustHealth(-20);
			mediumMyScore.increaseScore();
		}
	}
	public virtual void AdjustHealth(float Adjust) {
		// Once health is below 1, every later hit is ignored, so the death branch runs once. For
		// example, 100 minus 85 leaves 15, and a 35 hit then gives -20 and triggers death.
		if (!(CurHealth < 1)) {
			CurHealth += Adjust;
		} else {
			return;
		}
		if (!(CurHealth > 0)) {
			insta2.enemyTankCount--;
			Instantiate(Modamara, transform.position, transform.rotation);
			// The int overload of Range excludes its max. With 3 boxes, number runs from 0 to 7, so a
			// box drops on 3 of 8 kills.
			int number = UnityEngine.Random.Range(0, boxs.Length + 5);
			if (number < boxs.Length) {
				Instantiate(boxs[number], transform.position + new Vector3(0, 1, 8), transform.rotation);
			}
			// Destroy takes effect at the end of the frame, so the clamps below still run on this
			// call.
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
