/*
 * Each frame sets the rigidbody mass to 69 at or above height 31.4 and to 30 below it, and while
 * mass is 30 zeroes the x component of the rotation quaternion.
 */
using UnityEngine;

public class PlzDontFly : MonoBehaviour
{

void  Update (){
	// Quaternion components lie between -1 and 1, so the first test always holds and only the mass
	// decides.
	if((transform.rotation.x >= -2) && (GetComponent<Rigidbody>().mass == 30)){
		Quaternion rotation = transform.rotation;
		rotation.x = 0;
		transform.rotation = rotation;
	}
	
	if(transform.position.y >= 31.4f){
		GetComponent<Rigidbody>().mass = 69;
	}
	else{
		GetComponent<Rigidbody>().mass = 30;
	}
}

void  Main (){
 }

}
