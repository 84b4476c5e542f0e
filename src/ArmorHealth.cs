/*
 * Tracks a health value that tagged collisions lower; when it falls to 0 or below, the Modamara
 * object is spawned and scene 0 is loaded.
 */
using UnityEngine;

public class ArmorHealth : MonoBehaviour {
public float FullHealth = 100;
public float CurHealth = 100;
public Transform Modamara;

public void Update () {
}

public void OnCollisionEnter(Collision hit){
	if(hit.gameObject.tag == "small hit" ){
		AdjustHealth(-10);}
	else if(hit.gameObject.tag == "big hit" ){
		AdjustHealth(-50);
		myScore.increaseScore();
	}
	else if(hit.gameObject.tag == "very big hit" ){
		AdjustHealth(-1.2f);}
	else if(hit.gameObject.tag == "killer hit" )
		AdjustHealth(-80);

}
public void AdjustHealth(float Adjust){
// A hit is ignored once health is at or below 0, so only the hit that first crosses 0 spawns
// Modamara and loads the scene.
if(CurHealth<=0)
{
return;
}
else
	CurHealth+=Adjust;
	
if(CurHealth <= 0){
Instantiate(Modamara, transform.position, Quaternion.identity);
Application.LoadLevel(0);
}

if(CurHealth <= FullHealth)
{
}
else
	CurHealth=FullHealth;
	
if(FullHealth<1)
	FullHealth = 1;
}
}
