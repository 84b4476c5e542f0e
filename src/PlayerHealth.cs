/*
 * Player health from 0 to FullHealth, drawn as a box whose width is health's share of 300 pixels.
 * Tagged collisions and triggers lower health or apply pickups through AdjustHealth, which
 * destroys the object at 0 or below. Awake resets myScore.Score.
 */
using UnityEngine;

public class PlayerHealth : MonoBehaviour {

public float FullHealth = 100;
public float CurHealth = 100;
public Transform LoghomExp;

public void Awake(){
myScore.Score=0;
}

public void Update () {
}
public void AdjustHealth(float Adjust){
if(CurHealth<1)
{
}
else
	CurHealth+=Adjust;
	

if(CurHealth <= 0)
Destroy(gameObject);

if(CurHealth <= FullHealth)
{
}
else
	CurHealth=FullHealth;
	
if(FullHealth<1)
	FullHealth = 1;
}


public void OnCollisionEnter(Collision hit){

	if(hit.gameObject.tag == "small hit" ){
		AdjustHealth(-5);
    	myScore.decreaseScore();
		}
}

public void OnTriggerEnter(Collider hit){

	if(hit.gameObject.tag == "loghom" ){
		AdjustHealth(-50);
		Instantiate(LoghomExp, transform.position, transform.rotation);
		Destroy(hit.gameObject);
		}		
		
if(hit.gameObject.tag == "health25" ){
// Pickups are used only below 100 health. For example, health25 at 90 gives 115, which
// AdjustHealth then caps at FullHealth.
if(CurHealth<100){
		AdjustHealth(25);
		Destroy(hit.gameObject);}
		}
		else if(hit.gameObject.tag == "health50" ){
if(CurHealth<100){
		AdjustHealth(50);
		Destroy(hit.gameObject);}
		}
		else if(hit.gameObject.tag == "health100" ){
if(CurHealth<100){
		AdjustHealth(100);
		Destroy(hit.gameObject);}
		}
}




public void OnGUI(){

float remapIt = CurHealth/FullHealth*300;
GUI.Box(new Rect(20,20,remapIt,25),"Health : "+CurHealth);

GUI.backgroundColor=Color.red;
}
}
