/*
 * While Escape or P is held, sets the time scale to 0, shows pauseMenu and disables three scripts
 * on dababaty, looked up by type name.
 */
using UnityEngine;

public class SimplePauseController : MonoBehaviour
{
public GameObject pauseMenu;
public Transform dababaty;

void  Awake (){
	
}

void  Update (){
	//Pause
	if(Input.GetKey(KeyCode.Escape) || Input.GetKey("p"))
	{
		Time.timeScale = 0;
		pauseMenu.SetActive(true);
		
		(dababaty.GetComponent("tankcontrol") as MonoBehaviour).enabled = false;
		(dababaty.GetComponent("mytankattack") as MonoBehaviour).enabled = false;
		(dababaty.GetComponent("EasymyScore") as MonoBehaviour).enabled = false;
		
	}
}

void  Main (){
 }

}
