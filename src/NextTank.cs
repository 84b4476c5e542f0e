/*
 * Drives a tank selection screen: one entry of Tanks is shown with its matching InfoPanel entry,
 * and the choice is saved in the ChoosedTank preference as 1 to 5 for indexes 0 to 4. Start
 * restores the saved choice, falling back to index 0 for any other value. Tank25FN to Tank29FN
 * each select one tank and save it, while number keys 1 to 5 switch the shown tank without saving.
 * Other methods load scenes by name, clear all preferences, or spawn a tank prefab under this
 * object.
 */
using UnityEngine;

public class NextTank : MonoBehaviour
{
	
	/// <summary>
	/// Both arrays need at least five elements, since the selection code indexes 0 to 4 directly
	/// and a shorter array throws IndexOutOfRangeException.
	/// </summary>
	public  GameObject[] Tanks;
	public GameObject[] InfoPanel;
	
	/// <summary>
	/// Holds the latest instance created by loadTank.
	/// </summary>
	GameObject Tank;
	int LoadedTank;

	// Use this for initialization
	void Start ()
	{
		
		// Example: a stored 3 activates Tanks[2] and InfoPanel[2] and hides the other four of
		// each.
		if(PlayerPrefs.GetInt("ChoosedTank")==1){
			Tanks[0].SetActive(true);
			Tanks[1].SetActive(false);
			Tanks[2].SetActive(false);
			Tanks[3].SetActive(false);
			Tanks[4].SetActive(false);
			
			InfoPanel[0].SetActive(true);
			InfoPanel[1].SetActive(false);
			InfoPanel[2].SetActive(false);
			InfoPanel[3].SetActive(false);
			InfoPanel[4].SetActive(false);
			
			Debug.Log("Tank 0 Is Loaded Tank ");
		}else if(PlayerPrefs.GetInt("ChoosedTank")==2){
			Tanks[1].SetActive(true);
			Tanks[0].SetActive(false);
			Tanks[2].SetActive(false);
			Tanks[3].SetActive(false);
			Tanks[4].SetActive(false);
			
			InfoPanel[0].SetActive(false);
			InfoPanel[1].SetActive(true);
			InfoPanel[2].SetActive(false);
			InfoPanel[3].SetActive(false);
			InfoPanel[4].SetActive(false);
			
			Debug.Log("Tank 1 Is Loaded Tank ");
		}else if(PlayerPrefs.GetInt("ChoosedTank")==3){
			Tanks[2].SetActive(true);
			Tanks[0].SetActive(false);
			Tanks[1].SetActive(false);
			Tanks[3].SetActive(false);
			Tanks[4].SetActive(false);
			
			InfoPanel[0].SetActive(false);
			InfoPanel[1].SetActive(false);
			InfoPanel[2].SetActive(true);
			InfoPanel[3].SetActive(false);
			InfoPanel[4].SetActive(false);
			
			Debug.Log("Tank 2 Is Loaded Tank ");
		}else if(PlayerPrefs.GetInt("ChoosedTank")==4){
			Tanks[3].SetActive(true);
			Tanks[0].SetActive(false);
			Tanks[1].SetActive(false);
			Tanks[2].SetActive(false);
			Tanks[4].SetActive(false);
			
			InfoPanel[0].SetActive(false);
			InfoPanel[1].SetActive(false);
			InfoPanel[2].SetActive(false);
			InfoPanel[3].SetActive(true);
			InfoPanel[4].SetActive(false);
			
			Debug.Log("Tank 3 Is Loaded Tank ");
		}else if(PlayerPrefs.GetInt("ChoosedTank")==5){
			Tanks[4].SetActive(true);
			Tanks[0].SetActive(false);
			Tanks[1].SetActive(false);
			Tanks[2].SetActive(false);
			Tanks[3].SetActive(false);
			
			InfoPanel[0].SetActive(false);
			InfoPanel[1].SetActive(false);
			InfoPanel[2].SetActive(false);
			InfoPanel[3].SetActive(false);
			InfoPanel[4].SetActive(true);
			
			Debug.Log("Tank 4 Is Loaded Tank ");
		}else
		{
			// Reached for 0, which GetInt returns when the key was never saved, and for any
			// negative value or value above 5; index 0 is shown but the preference is not written.
			Tanks[0].SetActive(true);
			Tanks[1].SetActive(false);
			Tanks[2].SetActive(false);
			Tanks[3].SetActive(false);
			Tanks[4].SetActive(false);
			
			InfoPanel[0].SetActive(true);
			InfoPanel[1].SetActive(false);
			InfoPanel[2].SetActive(false);
			InfoPanel[3].SetActive(false);
			InfoPanel[4].SetActive(false);
			
			Debug.Log("Tank 0 Is Loaded Tank ");
		}
	}
	
	// Update is called once per frame
	void Update ()
	{
		//Tank 1
		if(Input.GetKeyDown ("1")){
			// Keyboard selection turns on only the matching info panel; panels switched on earlier
			// stay on, and ChoosedTank is not written, so the next Start restores the last choice
			// saved by the TankNN methods.
			Tanks[0].SetActive(true);
			Tanks[1].SetActive(false);
			Tanks[2].SetActive(false);
			Tanks[3].SetActive(false);
			Tanks[4].SetActive(false);
			InfoPanel[0].SetActive(true);
		}
		//Tank 2
		if(Input.GetKeyDown ("2")){
			Tanks[1].SetActive(true);
			Tanks[0].SetActive(false);
			Tanks[2].SetActive(false);
			Tanks[3].SetActive(false);
			Tanks[4].SetActive(false);
			InfoPanel[1].SetActive(true);
		}
		//Tank 3
		if(Input.GetKeyDown ("3")){
			Tanks[2].SetActive(true);
			Tanks[0].SetActive(false);
			Tanks[1].SetActive(false);
			Tanks[3].SetActive(false);
			Tanks[4].SetActive(false);
			InfoPanel[2].SetActive(true);
		}
		//Tank 4
		if(Input.GetKeyDown ("4")){
			Tanks[3].SetActive(true);
			Tanks[0].SetActive(false);
			Tanks[1].SetActive(false);
			Tanks[2].SetActive(false);
			Tanks[4].SetActive(false);
			InfoPanel[3].SetActive(true);
		}
		
		//Tank 5
		if(Input.GetKeyDown ("5")){
			Tanks[4].SetActive(true);
			Tanks[0].SetActive(false);
			Tanks[1].SetActive(false);
			Tanks[2].SetActive(false);
			Tanks[3].SetActive(false);
			InfoPanel[4].SetActive(true);
		}
	}
	//Load Tank   
	public virtual void loadTank (GameObject TankPrefab){
		// The clone is first placed at this object's local position taken as a world position,
		// then parented and given the prefab's own local position and rotation, so its final
		// placement is relative to this object.
		Tank = Instantiate(TankPrefab,
		                   transform.localPosition,
		                   transform.rotation);
		Tank.transform.parent = transform;
		Tank.transform.localPosition = TankPrefab.transform.localPosition;
		Tank.transform.localRotation = TankPrefab.transform.localRotation;
		
		// Vector3 is a struct, so the position is copied, its height set to 0.71 in local space,
		// and the copy assigned back.
		Vector3 localPosition = Tank.transform.localPosition;
		localPosition.y = 0.71f;
		Tank.transform.localPosition = localPosition;
		
	}
	
	public virtual void Tank25FN(){
		Tanks[0].SetActive(true);
		Tanks[1].SetActive(false);
		Tanks[2].SetActive(false);
		Tanks[3].SetActive(false);
		Tanks[4].SetActive(false);
		InfoPanel[0].SetActive(true);
		InfoPanel[1].SetActive(false);
		InfoPanel[2].SetActive(false);
		InfoPanel[3].SetActive(false);
		InfoPanel[4].SetActive(false);
		
		// Stored preference values are one more than the array index, so index 0 saves 1; Tank26FN
		// to Tank29FN save 2 to 5 the same way.
		PlayerPrefs.SetInt("ChoosedTank",1);
	}
	
	public virtual void Tank26FN(){
		Tanks[1].SetActive(true);
		Tanks[0].SetActive(false);
		Tanks[2].SetActive(false);
		Tanks[3].SetActive(false);
		Tanks[4].SetActive(false);
		PlayerPrefs.SetInt("ChoosedTank",2);
		
		InfoPanel[0].SetActive(false);
		InfoPanel[1].SetActive(true);
		InfoPanel[2].SetActive(false);
		InfoPanel[3].SetActive(false);
		InfoPanel[4].SetActive(false);
	}

	public virtual void Tank27FN(){
		Tanks[2].SetActive(true);
		Tanks[0].SetActive(false);
		Tanks[1].SetActive(false);
		Tanks[3].SetActive(false);
		Tanks[4].SetActive(false);
		PlayerPrefs.SetInt("ChoosedTank",3);
		
		InfoPanel[0].SetActive(false);
		InfoPanel[1].SetActive(false);
		InfoPanel[2].SetActive(true);
		InfoPanel[3].SetActive(false);
		InfoPanel[4].SetActive(false);
	}

	public virtual void Tank28FN(){
		Tanks[3].SetActive(true);
		Tanks[0].SetActive(false);
		Tanks[1].SetActive(false);
		Tanks[2].SetActive(false);
		Tanks[4].SetActive(false);
		PlayerPrefs.SetInt("ChoosedTank",4);
		
		InfoPanel[0].SetActive(false);
		InfoPanel[1].SetActive(false);
		InfoPanel[2].SetActive(false);
		InfoPanel[3].SetActive(true);
		InfoPanel[4].SetActive(false);
	}
	
	public virtual void Tank29FN(){
		Tanks[4].SetActive(true);
		Tanks[0].SetActive(false);
		Tanks[1].SetActive(false);
		Tanks[2].SetActive(false);
		Tanks[3].SetActive(false);
		PlayerPrefs.SetInt("ChoosedTank",5);
		
		InfoPanel[0].SetActive(false);
		InfoPanel[1].SetActive(false);
		InfoPanel[2].SetActive(false);
		InfoPanel[3].SetActive(false);
		InfoPanel[4].SetActive(true);
	}

	public virtual void MainMenu(){
		// Loads the named scene, which must be included in the build.
		Application.LoadLevel("EasyMediumHard");
	}
	
	public virtual void DeletePrefs(){
		// Erases every stored preference, including ChoosedTank, so the next Start falls back to
		// index 0.
		PlayerPrefs.DeleteAll();
	}

	public virtual void BackMain(){
		Application.LoadLevel("cyrorel-batter");
	}

	void  Main (){
	}

}
