/*
 * Runs the player tank's health for this mode through a UI slider: collisions drain it, pickups
 * refill it, and an empty bar ends the round. Awake resets the shared score and enemy count.
 * Update spots the empty bar and queues TimeZeroAndScore, which freezes time, disables the tank's
 * components and shows a rating and the best score. CurHealth and FullHealth are not read by these
 * methods.
 */
using System;
using UnityEngine;

[Serializable]
public class mediumTankhealth : MonoBehaviour {
	public GameObject Notgood;
	public GameObject Acceptable;
	public GameObject Good;
	public GameObject Competent;
	public GameObject Superior;
	public Transform LoghomExp;
	public float FullHealth;
	public float CurHealth;
	public Transform cam;
	public Transform Modamara;
	public GameObject printed;
	public GUIText pscore;
	public GUIText pbestscore;
	public GUIText Difficulty;
	public Transform dababaty;
	public int countOfDeath;
	public UnityEngine.UI.Slider HealthBar;
	public bool Mo_Tanks_Insta;
	public GameObject Plan;
	public GameObject radar;
	public mediumTankhealth() {
		FullHealth = 100;
		CurHealth = 100;
	}
	public virtual void Awake() {
		// FindGameObjectWithTag finds only active objects, so Plan and Radar must be active when
		// the scene wakes.
		Plan = GameObject.FindGameObjectWithTag("Plan");
		radar = GameObject.FindGameObjectWithTag("Radar");
		radar.SetActive(true);
		Plan.SetActive(true);
		HealthBar.value = 1;
		dababaty.GetComponent<tankcontrol>().enabled = true;
		dababaty.GetComponent<mytankattack>().enabled = true;
		dababaty.GetComponent<mediumMyScore>().enabled = true;
		dababaty.GetComponent<mediumTankhealth>().enabled = true;
		insta.enemyTankCount = 0;
		mediumMyScore.myScore = 0;
	}
	public virtual void Update() {
		// This repeats on every frame while the bar is empty, until TimeZeroAndScore disables this
		// component; the flag keeps the wreck and the queued TimeZeroAndScore to one.
		if (!(HealthBar.value > 0)) {
			if (!Mo_Tanks_Insta) {
				Instantiate(Modamara, transform.position, transform.rotation);
				Mo_Tanks_Insta = true;
				Invoke("TimeZeroAndScore", 1);
			}
			cam.parent = null;
		}
	}
	public virtual void OnCollisionEnter(Collision hit) {
		if (hit.gameObject.tag == "small hit") {
			// Each small hit costs 0.065 of the bar and 500 points. On a 0 to 1 slider, starting
			// from full, the fifteenth hit leaves 0.025 and the sixteenth reaches the minimum.
			HealthBar.value = HealthBar.value - 0.065F;
			mediumMyScore.decreaseScore();
		}
	}
	public virtual void OnTriggerEnter(Collider hit) {
		// While the bar is full, the pickup is left in place.
		if (hit.gameObject.tag == "health25" && !(HealthBar.value >= 1)) {
			HealthBar.value = HealthBar.value + 0.25F;
			Destroy(hit.gameObject);
		}
	}
	public virtual void showScore() {
		// A score of 6000 falls in the 5501 to 7500 band and shows Good.
		if (mediumMyScore.myScore >= 0 && mediumMyScore.myScore <= 3000) {
			Notgood.SetActive(true);
		}
		else if (mediumMyScore.myScore > 3000 && mediumMyScore.myScore <= 5500) {
			Acceptable.SetActive(true);
		}
		else if (mediumMyScore.myScore > 5500 && mediumMyScore.myScore <= 7500) {
			Good.SetActive(true);
		}
		else if (mediumMyScore.myScore > 7500 && mediumMyScore.myScore <= 20000) {
			Competent.SetActive(true);
		}
		else if (mediumMyScore.myScore > 20000) {
			Superior.SetActive(true);
		}
		printed.SetActive(true);
		pscore.text = mediumMyScore.myScore.ToString();
		// This is read before TimeZeroAndScore saves the new score, so it shows the previous best.
		pbestscore.text = PlayerPrefs.GetInt("Mscore").ToString();
	}
	public virtual void TimeZeroAndScore() {
		Plan.SetActive(false);
		radar.SetActive(false);
		GetComponent<Collider>().isTrigger = true;
		// Freezing time stops scaled timers and physics steps. The one-second Invoke has already
		// run by this point.
		Time.timeScale = 0;
		dababaty.GetComponent<tankcontrol>().enabled = false;
		dababaty.GetComponent<mytankattack>().enabled = false;
		dababaty.GetComponent<mediumMyScore>().enabled = false;
		dababaty.GetComponent<mediumTankhealth>().enabled = false;
		showScore();
		if (PlayerPrefs.GetInt("Mscore") < mediumMyScore.myScore) {
			PlayerPrefs.SetInt("Mscore", mediumMyScore.myScore);
		}
	}
	public virtual void Main() {
	}
}
