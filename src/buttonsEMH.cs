using UnityEngine;

/// <summary>
/// Difficulty menu; every button plays the click and loads its scene 0.4 seconds later.
/// </summary>
public class buttonsEMH : MonoBehaviour {
public Texture EasyBtnTexture;
public Texture MediumBtnTexture;
public Texture HardBtnTexture;
public Texture MainMenuBTN;
public AudioClip click;


public float left; //left percent of screen
public float top; //top percent of screen)
public float width; //width from left percent of screen
public float height;//height from top percent of screen

public float left1; //left percent of screen
public float mediumTop; //top percent of screen)
public float width1; //width from left percent of screen
public float height1;//height from top percent of screen

public float left2; //left percent of screen
public float hardTop; //top percent of screen)
public float width2; //width from left percent of screen
public float height2;//height from top percent of screen

public float left3; //left percent of screen
public float mainMenuTop; //top percent of screen)
public float width3; //width from left percent of screen
public float height3;//height from top percent of screen



public void OnGUI(){



	// No flag hides these buttons, so clicking again within the delay queues a second Invoke of
	// the same load.
	if(GUI.Button(new Rect(left*Screen.width, top*Screen.height, width*Screen.width, height*Screen.height), EasyBtnTexture)){
	// Needs an AudioSource on this object, or GetComponent returns null and this line throws.
	GetComponent<AudioSource>().PlayOneShot(click);
         Invoke ("GoEasy",0.4f);
	}
	   
	if(GUI.Button(new Rect(left1*Screen.width, mediumTop*Screen.height, width1*Screen.width, height1*Screen.height), MediumBtnTexture)){
	GetComponent<AudioSource>().PlayOneShot(click);
        Invoke ("GoMed",0.4f);
	  }
	  
	   if(GUI.Button(new Rect(left2*Screen.width, hardTop*Screen.height, width2*Screen.width, height2*Screen.height), HardBtnTexture)){
	   GetComponent<AudioSource>().PlayOneShot(click);
        Invoke ("GoHard",0.4f);
	  }
	   
	   if(GUI.Button(new Rect(left3*Screen.width, mainMenuTop*Screen.height, width3*Screen.width, height3*Screen.height), MainMenuBTN)){
	   GetComponent<AudioSource>().PlayOneShot(click);
        Invoke ("MainMenu",0.4f);
	  }
}
  public void GoEasy(){

	// Scene names must match the build settings exactly, hyphens included.
	Application.LoadLevel("E-JungleSnowCity");

}
  public void GoMed(){
	Application.LoadLevel("M-JungleSnowCity");
}
  public void GoHard(){
	Application.LoadLevel("H-JungleSnowCity");
}
  public void MainMenu(){
	Application.LoadLevel("moh-batter");
}

}
