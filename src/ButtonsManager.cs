/*
 * Handlers for menu buttons, each of which loads a scene by name. Each level handler shows the
 * Loading object, sends ShowInterstitial to an ad object, and then calls Application.LoadLevel.
 * Start looks up both ad objects by name, replacing any objects assigned in the Inspector. Medium
 * Jungle, Medium Snow, Medium Desert and Hard Desert use IntAdsVideo; the other levels use IntAds.
 */
using UnityEngine;

public class ButtonsManager : MonoBehaviour {
public GameObject exitWindow;
public GameObject MainButtonsPanel;

public GameObject IntAds;
public GameObject IntAdsVideo;
public GameObject Loading;

public void Start(){
// GameObject.Find returns null when no active object has this name, and the null checks in the
// level handlers then skip the ad.
IntAds=GameObject.Find("IntAds");
IntAdsVideo=GameObject.Find("IntAdsVideo");
}

public void PlayGameButton(){
Application.LoadLevel("TanksSelection");
}

public void BackToEMH(){
Application.LoadLevel("EasyMediumHard");
}

public void HowToPlay(){
Application.LoadLevel("InstructionScene");
}

public void ExitGame(){
// ExitGame loads nothing: it shows the exit window and hides the main buttons, skipping either one
// if it is unassigned.
if(exitWindow)
exitWindow.SetActive(true);

if(MainButtonsPanel)
MainButtonsPanel.SetActive(false);


}
public void GoEasyScene(){
Application.LoadLevel("E-JungleSnowCity");
}

public void GoMedSene(){
Application.LoadLevel("M-JungleSnowCity");
}

public void GoHardScene(){
Application.LoadLevel("H-JungleSnowCity");
}

public void MainMenu(){
Application.LoadLevel("moh-batter");
}
//==========================================
public void GoEasyJungle(){
if(Loading)
Loading.SetActive(true);
// SendMessage calls ShowInterstitial on every script on that object, and this happens before the
// scene load is requested.
if(IntAds)
IntAds.SendMessage("ShowInterstitial");
Application.LoadLevel("EasyJungle");
}

public void GoMediumJungle(){
if(Loading)
Loading.SetActive(true);
if(IntAdsVideo)
IntAdsVideo.SendMessage("ShowInterstitial");
Application.LoadLevel("MediumJungle");
}

public void GoHardJungle(){
if(Loading)
Loading.SetActive(true);
if(IntAds)
IntAds.SendMessage("ShowInterstitial");
Application.LoadLevel("HardJungle");
}
//============================================
public void GoEasySnow(){

if(Loading)
Loading.SetActive(true);
	
if(IntAds)
IntAds.SendMessage("ShowInterstitial");
Application.LoadLevel("EasySnow");
}

public void GoMediumSnow(){
if(Loading)
Loading.SetActive(true);

if(IntAdsVideo)
IntAdsVideo.SendMessage("ShowInterstitial");
Application.LoadLevel("MediumSnow");
}

public void GoHardSnow(){
if(Loading)
Loading.SetActive(true);

if(IntAds)
IntAds.SendMessage("ShowInterstitial");
Application.LoadLevel("HardSnow");
}
//===============================================
public void GoEasyDesert(){
if(Loading)
Loading.SetActive(true);

if(IntAds)
IntAds.SendMessage("ShowInterstitial");
Application.LoadLevel("EasyDesert");
}

public void GoMediumDesert(){
if(Loading)
Loading.SetActive(true);

if(IntAdsVideo)
IntAdsVideo.SendMessage("ShowInterstitial");
Application.LoadLevel("MediumDesert");
}

public void GoHardDesert(){
if(Loading)
Loading.SetActive(true);

if(IntAdsVideo)
IntAdsVideo.SendMessage("ShowInterstitial");
Application.LoadLevel("HardDesert");
}

}
