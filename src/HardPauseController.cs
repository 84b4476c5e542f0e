/*
 * Pauses the level on a touch that begins on PauseBTN or while Escape or P is held. Start looks up
 * Plan and Radar by tag and selects the tank tagged Tank0 to Tank4 from ChoosedTank values 1 to 5.
 * On pause, Update hides Plan and Radar, stops time, shows pauseMenu and disables the tankcontrol,
 * mytankattack, hardMyScore and hardTtankhealth scripts on that tank.
 */
using UnityEngine;

public class HardPauseController : MonoBehaviour
{
	
	public GameObject pauseMenu;
	public GameObject dababaty;
	public GUITexture PauseBTN;
	public GameObject Plan;
	public GameObject Radar;
	
	void  Start (){
		Plan = GameObject.FindGameObjectWithTag("Plan");
		Radar = GameObject.FindGameObjectWithTag("Radar");
		// Values outside 1 to 5, including the 0 GetInt returns for a missing key, keep whatever
		// dababaty held from the Inspector.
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
		// Only touches in the Began phase are tested, so a finger resting on the button pauses
		// once instead of every frame.
		if(Input.touches.Length >= 1){
			for(int i=0; i<Input.touchCount; ++i)
				if(Input.GetTouch(i).phase == TouchPhase.Began)
				if(PauseBTN.HitTest( Input.GetTouch(i).position ))
				{
				Plan.SetActive(false);
				Radar.SetActive(false);
				Time.timeScale = 0;
				pauseMenu.SetActive(true);
				(dababaty.GetComponent("tankcontrol") as MonoBehaviour).enabled = false;
				(dababaty.GetComponent("mytankattack") as MonoBehaviour).enabled = false;
				(dababaty.GetComponent("hardMyScore") as MonoBehaviour).enabled = false;
				(dababaty.GetComponent("hardTtankhealth") as MonoBehaviour).enabled = false;
				}
		}//end touch
		
		// Held keys are re-read every frame, so the same pause steps repeat each frame while
		// Escape or P is down.
		if(Input.GetKey(KeyCode.Escape) || Input.GetKey("p"))
		{
			Plan.SetActive(false);
			Radar.SetActive(false);
			Time.timeScale = 0;
			pauseMenu.SetActive(true);
			(dababaty.GetComponent("tankcontrol") as MonoBehaviour).enabled = false;
			(dababaty.GetComponent("mytankattack") as MonoBehaviour).enabled = false;
			(dababaty.GetComponent("hardMyScore") as MonoBehaviour).enabled = false;
			(dababaty.GetComponent("hardTtankhealth") as MonoBehaviour).enabled = false;
		}
		
	}
	
	void  Main (){
		
	}
	
}
