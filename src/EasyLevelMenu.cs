using UnityEngine;

public class EasyLevelMenu : MonoBehaviour {
public GameObject IntAds;
public Texture JungleBtnTexture;
public Texture SnowBtnTexture;
public Texture DesrtBtnTexture;
public Texture BackBtnTexture;
public AudioClip click;
public GameObject Loading;

public bool windowOpen = true;
public bool windowOpen2 = true;


public float left; //left percent of screen
public float top; //top percent of screen)
public float width; //width from left percent of screen
public float height;//height from top percent of screen

public float left1; //left percent of screen
public float snowTop; //top percent of screen)
public float width1; //width from left percent of screen
public float height1;//height from top percent of screen

public float left2; //left percent of screen
public float desertTop; //top percent of screen)
public float width2; //width from left percent of screen
public float height2;//height from top percent of screen

public float left3; //left percent of screen
public float backTop; //top percent of screen)
public float width3; //width from left percent of screen
public float height3;//height from top percent of screen

public void Start(){
IntAds=GameObject.Find("IntAds");
}

public void OnGUI(){

	// Each map button is drawn only while windowOpen is true, so after the first pick all three
	// vanish and a second click cannot queue another load.
	if(windowOpen==true)
	   if(GUI.Button(new Rect(left*Screen.width, top*Screen.height, width*Screen.width, height*Screen.height), JungleBtnTexture)){
		 GetComponent<AudioSource>().PlayOneShot(click);
         Loading.SetActive(true);
		 // The scene loads 14 seconds later, so the Loading object stays up for that long first.
		 Invoke ("GoEasyJungle",14);
		 windowOpen = false;
		 // Clearing windowOpen2 also hides Back, so it cannot fire while a map load is pending.
		 windowOpen2 = false;
		// Lowers global volume for every following scene until something sets it again.
		AudioListener.volume= 0.4f;
	}
	   
	if(windowOpen==true)
	   if(GUI.Button(new Rect(left1*Screen.width, snowTop*Screen.height, width1*Screen.width, height1*Screen.height), SnowBtnTexture)){
        GetComponent<AudioSource>().PlayOneShot(click);
        Loading.SetActive(true);
        Invoke ("GoEasySnow",14);        	
		 
		 windowOpen = false;
		 windowOpen2 = false;
		AudioListener.volume= 0.4f;
	  }
	  
	  
	if(windowOpen==true)
	   if(GUI.Button(new Rect(left2*Screen.width, desertTop*Screen.height, width2*Screen.width, height2*Screen.height), DesrtBtnTexture)){
	   GetComponent<AudioSource>().PlayOneShot(click);
	   Loading.SetActive(true);
       Invoke ("GoEasyDesert",14);         
		 windowOpen = false;
		 windowOpen2 = false;
		AudioListener.volume= 0.4f;
	  }

	if(windowOpen2==true)
	   if(GUI.Button(new Rect(left3*Screen.width, backTop*Screen.height, width3*Screen.width, height3*Screen.height), BackBtnTexture)){
        GetComponent<AudioSource>().PlayOneShot(click);
         // The 0.4 second delay lets the click clip start before the scene changes.
         Invoke ("BackBtn",0.4f);         
		 // Only windowOpen2 is cleared, so the map buttons stay clickable after Back is pressed.
		 windowOpen2 = false;
	  }
	   
}
  public void GoEasyJungle(){
  // SendMessage needs a receiver on IntAds, or Unity logs an error; the ad is requested just
  // before the scene switch.
  IntAds.SendMessage("ShowInterstitial");
	Application.LoadLevel("EasyJungle");
}

public void GoEasySnow(){
IntAds.SendMessage("ShowInterstitial");
	Application.LoadLevel("EasySnow");
}

public void GoEasyDesert(){
IntAds.SendMessage("ShowInterstitial");
	Application.LoadLevel("EasyDesert");
}
  public void BackBtn(){
	Application.LoadLevel("EasyMediumHard");
}

}
