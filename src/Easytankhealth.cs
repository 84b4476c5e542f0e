/*
 * Runs the player tank's health bar and the end of the round. Awake resets the slider, the shared
 * score and insta.enemyTankCount, and enables the tank's control, attack, score and health
 * scripts. A "small hit" collision lowers the bar and the score, and a "health25" trigger raises
 * the bar. When the bar reaches 0, Update spawns Modamara and detaches the camera. One second
 * later, TimeZeroAndScore freezes time, disables the same scripts, shows a rating panel and saves
 * the best score.
 */
using UnityEngine;
using UnityEngine.UI;

public class Easytankhealth : MonoBehaviour {

public GameObject Notgood;
public GameObject Acceptable;
public GameObject Good;
public GameObject Competent;
public GameObject Superior;
public Transform LoghomExp;
public Transform cam;
public Transform Modamara;
public GameObject printed;
public GUIText pscore;
public GUIText pbestscore;
public GUIText Difficulty;
public Transform dababaty;
public int countOfDeath=0;
public Slider HealthBar;
 public bool Mo_Tanks_Insta=false;
public GameObject Plan;
public GameObject radar;

public void Awake () {


Plan=GameObject.FindGameObjectWithTag("Plan");
radar=GameObject.FindGameObjectWithTag("Radar");
Plan.SetActive(true);
radar.SetActive(true);


HealthBar.value=1;
dababaty.GetComponent<tankcontrol>().enabled=true;
dababaty.GetComponent<mytankattack>().enabled=true;
dababaty.GetComponent<EasymyScore>().enabled=true;
dababaty.GetComponent<Easytankhealth>().enabled=true;
insta.enemyTankCount=0;
EasymyScore.myScore=0;
     
}

public void Update () {

// Runs every frame once dead; the flag keeps the explosion and the queued TimeZeroAndScore to one.
if(HealthBar.value<=0){
if(!Mo_Tanks_Insta)
	{
Instantiate(Modamara, transform.position, transform.rotation);
		Mo_Tanks_Insta=true;
// Invoke uses scaled time, which is still running at this point; the timeScale only drops to 0
// inside TimeZeroAndScore.
Invoke("TimeZeroAndScore",1);
	}
	
cam.parent=null;
}
}

public void OnCollisionEnter(Collision hit){

if(hit.gameObject.tag == "small hit" ){
		HealthBar.value-=0.04f;
		EasymyScore.decreaseScore();
}

}

public void OnTriggerEnter(Collider hit){
if(hit.gameObject.tag == "health25"){
// At full health the pickup stays in the scene; below full health it adds 0.25 to the bar and is
// destroyed.
if(HealthBar.value<1){
		HealthBar.value+=0.25f;
		Destroy(hit.gameObject);}
		}
		}


public void showScore(){
// Ratings by score are: up to 3000, up to 5500, up to 7500, up to 20000, and above 20000. For
// example, a score of exactly 5500 shows Acceptable.
if(EasymyScore.myScore>=0&&EasymyScore.myScore<=3000)
Notgood.SetActive(true);
else if(EasymyScore.myScore>3000&&EasymyScore.myScore<=5500)
Acceptable.SetActive(true);
else if(EasymyScore.myScore>5500&&EasymyScore.myScore<=7500)
Good.SetActive(true);
else if(EasymyScore.myScore>7500&&EasymyScore.myScore<=20000)
Competent.SetActive(true);
else if(EasymyScore.myScore>20000)
Superior.SetActive(true);
printed.SetActive(true);
pscore.text=""+EasymyScore.myScore;
pbestscore.text=""+PlayerPrefs.GetInt("score");
}

public void TimeZeroAndScore(){
Plan.SetActive(false);
radar.SetActive(false);
GetComponent<Collider>().isTrigger=true;
Time.timeScale=0;
dababaty.GetComponent<tankcontrol>().enabled=false;
dababaty.GetComponent<mytankattack>().enabled=false;
dababaty.GetComponent<EasymyScore>().enabled=false;
dababaty.GetComponent<Easytankhealth>().enabled=false;
showScore();
// showScore has already displayed the stored value, so the panel shows the previous best even when
// this call raises it.
if(PlayerPrefs.GetInt("score")<EasymyScore.myScore){
PlayerPrefs.SetInt("score",EasymyScore.myScore);
}

}
}
