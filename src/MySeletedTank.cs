/*
 * Activates one of three tank objects from the saved ChoosedTank preference. Keys 1 to 3 switch
 * and save the choice during play, and loadTank clones a prefab at this transform.
 */
using System;
using UnityEngine;

[Serializable]
public class MySeletedTank : MonoBehaviour {
	public GameObject[] Tanks;
	private GameObject Tank;
	private int LoadedTank;
	public virtual void Awake() {
		// ChoosedTank is 1-based, mapping 1, 2 and 3 to Tanks[0], Tanks[1] and Tanks[2].
		if (PlayerPrefs.GetInt("ChoosedTank") == 1) {
			Debug.Log("Tank 1 mytankattackcode");
			Tanks[0].SetActive(true);
			Tanks[1].SetActive(false);
			Tanks[2].SetActive(false);
		}
		else if (PlayerPrefs.GetInt("ChoosedTank") == 2) {
			Tanks[1].SetActive(true);
			Tanks[0].SetActive(false);
			Tanks[2].SetActive(false);
			Debug.Log("Tank 2 mytankattackcode");
		}
		else if (PlayerPrefs.GetInt("ChoosedTank") == 3) {
			Tanks[2].SetActive(true);
			Tanks[0].SetActive(false);
			Tanks[1].SetActive(false);
		}
		else {
			// Any other value falls back to the first tank, including the 0 that GetInt returns
			// when the key was never saved.
			Debug.Log("else");
			Tanks[0].SetActive(true);
			Tanks[1].SetActive(false);
			Tanks[2].SetActive(false);
		}
	}
	public virtual void Update() {
		if (Input.GetKeyDown("1")) {
			PlayerPrefs.SetInt("ChoosedTank", 1);
			Tanks[0].SetActive(true);
			Tanks[1].SetActive(false);
			Tanks[2].SetActive(false);
		}
		if (Input.GetKeyDown("2")) {
			PlayerPrefs.SetInt("ChoosedTank", 2);
			Tanks[1].SetActive(true);
			Tanks[0].SetActive(false);
			Tanks[2].SetActive(false);
		}
		if (Input.GetKeyDown("3")) {
			PlayerPrefs.SetInt("ChoosedTank", 3);
			Tanks[2].SetActive(true);
			Tanks[0].SetActive(false);
			Tanks[1].SetActive(false);
		}
	}
	public virtual void loadTank(GameObject TankPrefab) {
		// The clone is kept in Tank and placed at this object's position and rotation.
		Tank = Instantiate(TankPrefab, transform.position, transform.rotation);
	}
	public virtual void Main() {
	}
}
