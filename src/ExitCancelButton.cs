/*
 * On click, plays the click sound and a quarter second later closes ExitWindow, shows
 * MainButtonsPanel and sets buttonsBatter.ShowButtons back to true.
 */
using UnityEngine;

public class ExitCancelButton : MonoBehaviour
{
public 	AudioClip click;
public GameObject MainButtonsPanel;
public GameObject ExitWindow;

void OnMouseDown()
	{
		GetComponent<AudioSource>().PlayOneShot(click);
		Invoke("NoExit", 0.25f);
		
	}

public virtual void NoExit (){
	buttonsBatter.ShowButtons = true;
	ExitWindow.SetActive(false);
  	MainButtonsPanel.SetActive(true);
}

void  Main (){
 }

}
