/*
 * Restores a time scale of 1 before scheduling the 0.2 second delayed load of cyrorel-batter,
 * since Invoke delays run on scaled time.
 */
using UnityEngine;

public class PauseToMain : MonoBehaviour
{

public AudioClip click ;

void OnMouseDown(){
		Time.timeScale = 1;
		Invoke("GoLevel", 0.2f);
		GetComponent<AudioSource>().PlayOneShot(click);
 	}

public virtual void GoLevel (){
			Application.LoadLevel("cyrorel-batter");
 	}

void  Main (){
	
 }

}
