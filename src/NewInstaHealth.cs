/*
 * Esna3 spawns a healthCube at this object's position and bumps the static healthCount, which all
 * instances share.
 */
using UnityEngine;

public class NewInstaHealth : MonoBehaviour
{
	
	public GameObject healthCube;
	public int timeDelay = 20;
	public int instaEvery = 20;
	public int healthLimit = 1;
	public int InstaFirstTime = 5;
	[System.NonSerialized]
	public static  int healthCount;

	void  Update (){
		// Once the count reaches healthLimit the repeating Esna3 calls are cancelled; if the count
		// is also at most 1, they are scheduled again with a first delay of instaEvery seconds and
		// a repeat of timeDelay.
		if(healthCount >= healthLimit){
			CancelInvoke("Esna3");
			
			if(healthCount <= 1)
				InvokeRepeating("Esna3",instaEvery,timeDelay);
		}
	}

	// make instant heal cube
	public virtual void  Esna3 (){
		Instantiate(healthCube, transform.position, Quaternion.identity);
		healthCount++;
	}

	void  Main (){
		InvokeRepeating("Esna3",InstaFirstTime,timeDelay);
	}

}
