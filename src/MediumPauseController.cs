/*
 * Pauses the level on a touch that begins on PauseBTN or while Escape or P is held. Start fetches
 * Plan and Radar by tag and picks the tank tagged Tank0 to Tank4 from ChoosedTank values 1 to 5.
 * On pause, Update hides Plan and Radar, sets the time scale to 0, shows pauseMenu and disables
 * the tankcontrol, mytankattack, mediumMyScore and mediumTankhealth scripts on that tank.
 */
using UnityEngine;

public class MediumPauseController : MonoBehaviour
{
	
	public GameObject pauseMenu;
	public GameObject dababaty;
	public GUITexture PauseBTN;
	public GameObject Plan;
	public GameObject Radar;
	
	void  Start (){
		Plan = GameObject.FindGameObjectWithTag("Plan");
		Radar = GameObject.FindGameObjectWithTag("Radar");
		// Each matching branch writes the same log line before taking the tank; any value outside
		// 1 to 5, such as 0 for a missing key, keeps the Inspector reference.
		if(PlayerPrefs.GetInt("ChoosedTank")==1){
			Debug.Log("3aaaaaaaaaw");
			dababaty = GameObject.FindGameObjectWithTag("Tank0");
		}
		else if(PlayerPrefs.GetInt("ChoosedTank")==2){
			Debug.Log("3aaaaaaaaaw");
			dababaty = GameObject.FindGameObjectWithTag("Tank1");
		}
		else if(PlayerPrefs.GetInt("ChoosedTank")==3){
			Debug.Log("3aaaaaaaaaw");
			dababaty = GameObject.FindGameObjectWithTag("Tank2");
		}
		else if(PlayerPrefs.GetInt("ChoosedTank")==4){
			Debug.Log("3aaaaaaaaaw");
			dababaty = GameObject.FindGameObjectWithTag("Tank3");
		}
		else if(PlayerPrefs.GetInt("ChoosedTank")==5){
			Debug.Log("3aaaaaaaaaw");
			dababaty = GameObject.FindGameObjectWithTag("Tank4");
		}
	}
	
	void  Update (){
		if(Input.touches.Length >= 1){
			// Only touches in the Began phase are tested against the button, so a held finger
			// pauses once rather than on every frame.
			for(int i=0; i<Input.touchCount; ++i)
				if(Input.GetTouch(i).phase == TouchPhase.Began
				   )
					if(PauseBTN.HitTest( Input.GetTouch(i).position )
					   )
				{
				Plan.SetActive(false);
				Time.timeScale = 0;
				pauseMenu.SetActive(true);
				Radar.SetActive(false);
				(dababaty.GetComponent("tankcontrol") as MonoBehaviour).enabled = false;
				(dababaty.GetComponent("mytankattack") as MonoBehaviour).enabled = false;
				(dababaty.GetComponent("mediumMyScore") as MonoBehaviour).enabled = false;
				(dababaty.GetComponent("mediumTankhealth") as MonoBehaviour).enabled = false;
				}
		}//end touch
		
		// GetKey stays true while the key is held, so these steps repeat on each frame it remains
		// down.
		if(Input.GetKey(KeyCode.Escape) || Input.GetKey("p"))
		{
			Plan.SetActive(false);
			Radar.SetActive(false);
			Time.timeScale = 0;
			pauseMenu.SetActive(true);
			(dababaty.GetComponent("tankcontrol") as MonoBehaviour).enabled = false;
			(dababaty.GetComponent("mytankattack") as MonoBehaviour).enabled = false;
			(dababaty.GetComponent("mediumMyScore") as MonoBehaviour).enabled = false;
			(dababaty.GetComponent("mediumTankhealth") as MonoBehaviour).enabled = false;
		}
		
		
	}
	
	void  Main (){
		
		
	}
	
}
