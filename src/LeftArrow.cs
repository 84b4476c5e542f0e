/*
 * Steps the tank-selection screen back one tank, showing that tank and its info panel and saving
 * the choice. Boundary is a serializable pair of Vector2 limits that start at zero.
 */
using System;
using UnityEngine;

[Serializable]
public class Boundary {
	public Vector2 min;
	public Vector2 max;
	public Boundary() {
		min = Vector2.zero;
		max = Vector2.zero;
	}
}
[Serializable]
public class LeftArrow : MonoBehaviour {
	public GameObject[] Tanks;
	public GameObject[] InfoPanel;
	public virtual void LiftArrowFn() {
		// At index 0 nothing changes. The saved ChoosedTank is 1-based: index 1 after the step
		// saves 2, which MySeletedTank reads.
		if (TanksCon.Index >= 1) {
			TanksCon.Index--;
			if (TanksCon.Index == 0) {
				// Tanks and InfoPanel each need at least three entries.
				Tanks[0].SetActive(true);
				Tanks[1].SetActive(false);
				Tanks[2].SetActive(false);
				InfoPanel[0].SetActive(true);
				InfoPanel[1].SetActive(false);
				InfoPanel[2].SetActive(false);
				PlayerPrefs.SetInt("ChoosedTank", 1);
				return;
			}
			if (TanksCon.Index == 1) {
				Tanks[1].SetActive(true);
				Tanks[0].SetActive(false);
				Tanks[2].SetActive(false);
				InfoPanel[1].SetActive(true);
				InfoPanel[0].SetActive(false);
				InfoPanel[2].SetActive(false);
				PlayerPrefs.SetInt("ChoosedTank", 2);
				return;
			}
			if (TanksCon.Index == 2) {
				Tanks[2].SetActive(true);
				Tanks[0].SetActive(false);
				Tanks[1].SetActive(false);
				InfoPanel[2].SetActive(true);
				InfoPanel[0].SetActive(false);
				InfoPanel[1].SetActive(false);
				PlayerPrefs.SetInt("ChoosedTank", 3);
			}
		}
	}
	public virtual void Main() {
	}
}
