/*
 * Enemy tank health. Collisions with tagged shots subtract health, shrink the Image fill by the
 * same share, and add score. When AdjustHealth takes health to 0 or below, it lowers
 * insta.enemyTankCount, spawns Modamara, may drop a box, and destroys the tank.
 */
using UnityEngine;
using UnityEngine.UI;

public class EnemyTankHealth : MonoBehaviour {

public float FullHealth = 100;
public float CurHealth = 100;
public Transform Modamara;
public Transform[] boxs;
public Image EnemyHealthBar;

public void Update () {

if(CurHealth<=0)
CurHealth=0;

}


public void OnCollisionEnter(Collision hit){

if(hit.gameObject.tag == "Talqa"){
		AdjustHealth(-3);
		EnemyHealthBar.fillAmount-=0.03f;
		EasymyScore.increaseScore3();

}
if(hit.gameObject.tag == "T90-Shot"){
		EnemyHealthBar.fillAmount-=0.35f;
		AdjustHealth(-35);
		EasymyScore.increaseScore();

}
if(hit.gameObject.tag == "Cavalera-Shot"){
		EnemyHealthBar.fillAmount-=0.85f;
		AdjustHealth(-85);
		EasymyScore.increaseScore();
}

if(hit.gameObject.tag == "Wz213-Shot"){
		EnemyHealthBar.fillAmount-=0.35f;
		AdjustHealth(-35);
		EasymyScore.increaseScore();
}

if(hit.gameObject.tag == "Plz05-Shot"){
		EnemyHealthBar.fillAmount-=0.35f;
		AdjustHealth(-35);
		EasymyScore.increaseScore();

}
if(hit.gameObject.tag == "T55-Shot"){
		EnemyHealthBar.fillAmount-=0.2f;
		AdjustHealth(-20);
		EasymyScore.increaseScore();

}

}

public void AdjustHealth(float Adjust){
if(CurHealth<1)
{
return;
}
else
	CurHealth+=Adjust;

	
if(CurHealth <= 0)
{
insta.enemyTankCount-=1;
Instantiate(Modamara, transform.position, transform.rotation);
// The int overload of Random.Range excludes its upper bound. With 2 boxes, number is 0 to 5, and
// only 0 or 1 drops a box, a 2-in-6 chance.
int number=Random.Range(0,boxs.Length+4);
if(number<boxs.Length)
Instantiate(boxs[number], transform.position+ new Vector3(0,1,8), transform.rotation);
Destroy(gameObject);

}
if(CurHealth <= FullHealth)
{
}
else
	CurHealth=FullHealth;
	
if(FullHealth<1)
	FullHealth = 1;
}
}
