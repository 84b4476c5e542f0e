/*
 * Pauses the level when a touch begins on PauseBTN or while Escape or P is held. Start finds the
 * Plan and Radar objects by tag and picks the player's tank from the ChoosedTank preference, where
 * 1 to 5 select tags Tank0 to Tank4. On pause, Update hides Plan and Radar, shows pauseMenu, sets
 * the time scale to 0 and disables four scripts on that tank, looked up by type name.
 */
using UnityEngine;

public class EasyPauseController : MonoBehaviour
{
	
public GameObject pauseMenu;
public GameObject dababaty;
public GUITexture PauseBTN;
public GameObject Plan;
public GameObject Radar;

void  Start (){
	Plan = GameObject.FindGameObjectWithTag("Plan");
	Radar = GameObject.FindGameObjectWithTag("Radar");
	// Any other stored value, including 0 when the key was never saved, leaves dababaty as
	// assigned in the Inspector.
	if(PlayerPrefs.GetInt("ChoosedTank")==1)
		dababaty = GameObject.FindGameObjectWithTag("Tank0");
	else if(PlayerPrefs.GetInt("ChoosedTank")==2)
		dababaty = GameObject.FindGameObjectWithTag("Tank1");
	else if(PlayerPrefs.GetInt("ChoosedTank")==3)
		dababaty = GameObject.FindGameObjectWithTag("Tank2");
	else if(PlayerPrefs.GetInt("ChoosedTank")==4)
		dababaty = GameObject.FindGameObjectWithTag("Tank3");
	else if(PlayerPrefs.GetInt("ChoosedTank")==5)
		dababaty = GameObject.FindGameObjectWithTag("Tank4");
}

void  Update (){
	if(Input.touches.Length >= 1){
		for(int i=0; i<Input.touchCount; ++i)
				if(Input.GetTouch(i).phase == TouchPhase.Began)
					if(PauseBTN.HitTest( Input.GetTouch(i).position ))
					{
				Plan.SetActive(false);
				Time.timeScale = 0;
				pauseMenu.SetActive(true);
				Radar.SetActive(false);
				(dababaty.GetComponent("tankcontrol") as MonoBehaviour).enabled = false;
				(dababaty.GetComponent("mytankattack") as MonoBehaviour).enabled = false;
				(dababaty.GetComponent("EasymyScore") as MonoBehaviour).enabled = false;
				(dababaty.GetComponent("Easytankhealth") as MonoBehaviour).enabled = false;
					}
	}//end touch
	
	// GetKey is true on every frame the key is held, so these pause steps run again each frame
	// while it stays down.
	if(Input.GetKey(KeyCode.Escape) || Input.GetKey("p"))
	{
		Radar.SetActive(false);
		Plan.SetActive(false);
		pauseMenu.SetActive(true);
		Time.timeScale = 0;
		(dababaty.GetComponent("tankcontrol") as MonoBehaviour).enabled = false;
		(dababaty.GetComponent("mytankattack") as MonoBehaviour).enabled = false;
		(dababaty.GetComponent("EasymyScore") as MonoBehaviour).enabled = false;
		(dababaty.GetComponent("Easytankhealth") as MonoBehaviour).enabled = false;
	}

	
}




void  Main (){
	
	
 }

}
