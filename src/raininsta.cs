/*
 * Every timeDelay seconds of scaled game time, spawns a copy of prefab at this object's position,
 * starting after the first full delay.
 */
using UnityEngine;
using System.Collections;

public class raininsta : MonoBehaviour
{
	public GameObject prefab;
	public int timeDelay = 60;
	
	IEnumerator Start ()
	{
		while(true){
		yield return new WaitForSeconds(timeDelay);
		Instantiate(prefab, transform.position,Quaternion.identity);
		}
	}
	
	void  Main (){
	}
	
}
