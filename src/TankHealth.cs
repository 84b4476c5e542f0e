/*
 * Tank health lowered by tagged collisions through AdjustHealth, which spawns Modamara and
 * destroys the tank at 0 or below. Health is capped at FullHealth, and a "big hit" also adds 1000
 * to EasymyScore.
 */
using UnityEngine;

public class TankHealth : MonoBehaviour {

public float FullHealth = 100;
public float CurHealth = 100;
public Transform Modamara;
public float timer;
public void Update() {
// timer adds each frame's scaled seconds, so it does not advance while Time.timeScale is 0.
timer+=Time.deltaTime;
}

public void OnCollisionEnter(Collision hit) {
	if(hit.gameObject.tag == "small hit" ){
		AdjustHealth(-10);
	}
	else if(hit.gameObject.tag == "big hit" ){
		AdjustHealth(-50);
		EasymyScore.increaseScore();
}	else if(hit.gameObject.tag == "very big hit" ){
		AdjustHealth(-1.3f);}
	else if(hit.gameObject.tag == "killer hit" )
		AdjustHealth(-100);
	
}

public void AdjustHealth(float Adjust){
	// At 0 health or below, the hit is ignored, so a dead tank neither revives nor dies again.
	if(CurHealth<=0){return;}
	else CurHealth+=Adjust;
	if(CurHealth <= 0){
	Instantiate(Modamara, transform.position, transform.rotation);
		Destroy(gameObject);
	}
	if(CurHealth <= FullHealth){}
	else CurHealth=FullHealth;
		
	if(FullHealth<1)
		FullHealth = 1;
}

}
