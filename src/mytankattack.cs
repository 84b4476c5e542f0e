/*
 * Runs the tank's two weapons. FireRocket launches a BigRocket with no ammo or cooldown check.
 * Esla5 launches a qazifaty, spends one curNum and sets a 1.5 second cooldown in timestamp, and is
 * reached by releasing left Ctrl or touching shootTexture while EnableShoot holds true. Pickups
 * tagged threeRockets and fiveRockets add to curNum.
 */
using UnityEngine;
using UnityEngine.UI;

public class mytankattack : MonoBehaviour
{

	public Transform BigRocket;
	public Transform TalqaEexp;
	public AudioClip TalqaSound;
	public AudioClip QazifaSound;
	/// <summary>
	/// Holds a boxed bool, so it is tested with true.Equals instead of directly.
	/// </summary>
	public object EnableShoot;
	public Transform madfa3Eexp;
	public Transform qazifaty;
	public int MissileForce = 6000;
	public int qowwatDaf3rasas = 9000;
	private float timeBetweenShots = 1.5f;
	public float timestamp;
	public int maxNum = 1000;
	public int minNum;
	public int curNum = 50;
	public GUITexture shootTexture;
	public GUITexture shootFireTexture;
	public Text BombText;

	void  Awake (){
		EnableShoot = true;
	}

	void  start (){
	}

	/// <summary>
	/// Adds only while curNum is not negative; Update clamps negative counts to zero each frame.
	/// </summary>
	void AdjustNum(int Adjust)
	{ 
		if(curNum >= 0)
			curNum = curNum + Adjust;

	}

	void  OnTriggerEnter ( Collider hit  ){
		if(hit.gameObject.tag == "threeRockets"){
			AdjustNum(3);// add three
			BombText.text = ""+curNum;
			Destroy(hit.gameObject);
		}
		else if(hit.gameObject.tag == "fiveRockets"){
			AdjustNum(5);// add five
			BombText.text = ""+curNum;
			// Only this pickup also lowers the shared instaQazaef.QazaefCount.
			instaQazaef.QazaefCount--;
			Destroy(hit.gameObject);
		}
	}

	void  Update (){
		if(Input.GetKeyDown("z"))
			FireRocket ();
		if ( Input.GetKeyUp("left ctrl") )
		{  
			if(Time.time < timestamp) 
				return;

			if(true.Equals(EnableShoot))
				Esla5 ();// esla
		}

		// With curNum 0 the first test fails and the last disables shooting; with 4 shooting is
		// turned back on.
		if(curNum > 0)
			EnableShoot = true;

		if(curNum <= 0)
			curNum = 0;

		if(curNum == 0)
			EnableShoot = false;// Close the entrance to the azaef

		if(Input.touches.Length >= 1)
		{
			for (int i=0; i < Input.touchCount; ++i)	
			{
				Touch touch =  Input.GetTouch(i);
				
				if(touch.phase == TouchPhase.Began)
					if(shootTexture.HitTest(Input.GetTouch(i).position))
				{
					// During cooldown, continue skips this touch and also keeps it from being
					// tested against shootFireTexture.
					if (Time.time < timestamp) 
						continue;
					
					if(true.Equals(EnableShoot))
						Esla5 ();// esla / launch
					continue;
				}
				
				if(touch.phase == TouchPhase.Began)
					if(shootFireTexture.HitTest(Input.GetTouch(i).position))
						FireRocket ();
			}
		}

	}

	// esla
	public virtual void  Esla5 (){
		GetComponent<AudioSource>().PlayOneShot(QazifaSound);// play sound
		Vector3 position = shootTexture.transform.position;
		position.z = -0.12f;
		shootTexture.transform.position = position;
		Instantiate(madfa3Eexp,transform.Find("madfa3yExp").transform.position,Quaternion.identity);
		Transform dababaEsla = Instantiate(qazifaty,transform.Find("madfa3y").transform.position,Quaternion.identity);
		// The missile spawns with identity rotation, so its local axes match world axes and the
		// relative force points along the tank's forward direction at MissileForce.
		dababaEsla.GetComponent<Rigidbody>().AddRelativeForce(transform.forward * MissileForce);
		curNum--;
		BombText.text = "" + curNum;
		timestamp = Time.time + timeBetweenShots;
	}

	public virtual void  FireRocket (){
		GetComponent<AudioSource>().PlayOneShot(TalqaSound);// play sound
		Instantiate(TalqaEexp,transform.Find("rashashExp").transform.position,Quaternion.identity);
		Transform dababaBroom = Instantiate(BigRocket,transform.Find("rashash").transform.position,Quaternion.identity);
		dababaBroom.GetComponent<Rigidbody>().AddRelativeForce(transform.forward * qowwatDaf3rasas);

	}

	public virtual void  changeColor (){
		shootTexture.color = Color.gray;
	}

	void  Main (){
	}

}
