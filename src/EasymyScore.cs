/*
 * Keeps a static score that other scripts change through the static methods, and writes it to
 * PointsText on every physics step.
 */
using UnityEngine;
using UnityEngine.UI;

public class EasymyScore : MonoBehaviour {
public static int myScore;
public Text PointsText;

public void FixedUpdate () {
	TypeMyScore();
}

public static void decreaseScore(){
// Both decreases clamp at 0, so 300 minus 500 gives 0; the increases have no cap.
myScore-=500;
if(myScore<=0)
myScore=0;
}

 public static void increaseScore2(){
myScore+=2000;
}
 public static void increaseScore(){
myScore+=1000;
}

 public static void increaseScore3(){
myScore+=50;
}

 public static void loghomDecreaseScore(){
myScore-=2000;
if(myScore<=0)
myScore=0;
}

public void TypeMyScore(){

PointsText.text=""+myScore;
}
}
