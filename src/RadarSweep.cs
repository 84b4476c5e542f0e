/*
 * Spins this object about the negative z axis at 90 degrees per second.
 */
using UnityEngine;

public class RadarSweep : MonoBehaviour
{

void  Start (){
	
}

void  FixedUpdate (){
	transform.Rotate (Vector3.back * 90 * Time.deltaTime);
}

void  Main (){
	
}

}
