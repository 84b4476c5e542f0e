/// <summary>
/// Steps the shared TanksCon.Index up by one, shows only the tank and info panel at the new index,
/// and saves the choice to PlayerPrefs as "ChoosedTank" equal to Index plus one.
/// </summary>
[System.Serializable]
public class RightArrow : UnityEngine.MonoBehaviour
{
	public UnityEngine.GameObject[] Tanks;

	public UnityEngine.GameObject[] InfoPanel;

	public RightArrow()
	{
	}

	public virtual void RightArrowFn()
	{
		// The guard caps Index at 2: from 0 it becomes 1 and saves 2, from 1 it becomes 2 and
		// saves 3, and at 2 nothing changes.
		if (TanksCon.Index <= 1) {
			TanksCon.Index++;
			if (TanksCon.Index == 0) {
				this.Tanks[0].SetActive(true);
				this.Tanks[1].SetActive(false);
				this.Tanks[2].SetActive(false);
				this.InfoPanel[0].SetActive(true);
				this.InfoPanel[1].SetActive(false);
				this.InfoPanel[2].SetActive(false);
				UnityEngine.PlayerPrefs.SetInt("ChoosedTank", 1);
			} else if (TanksCon.Index == 1) {
				this.Tanks[1].SetActive(true);
				this.Tanks[0].SetActive(false);
				this.Tanks[2].SetActive(false);
				this.InfoPanel[1].SetActive(true);
				this.InfoPanel[0].SetActive(false);
				this.InfoPanel[2].SetActive(false);
				UnityEngine.PlayerPrefs.SetInt("ChoosedTank", 2);
			} else if (TanksCon.Index == 2) {
				this.Tanks[2].SetActive(true);
				this.Tanks[0].SetActive(false);
				this.Tanks[1].SetActive(false);
				this.InfoPanel[2].SetActive(true);
				this.InfoPanel[0].SetActive(false);
				this.InfoPanel[1].SetActive(false);
				UnityEngine.PlayerPrefs.SetInt("ChoosedTank", 3);
			}
		}
	}

	public virtual void Main()
	{
	}
}
