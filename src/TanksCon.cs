/// <summary>
/// Sets up the tank selection screen: Awake shows one tank model and its matching info panel by the
/// saved "ChoosedTank" value, and the other methods load the play or main scenes. RightArrow moves
/// the shared Index and writes "ChoosedTank" as Index plus one, so values 1, 2 and 3 here mean
/// array slots 0, 1 and 2.
/// </summary>
[System.Serializable]
public class TanksCon : UnityEngine.MonoBehaviour
{
	public UnityEngine.GameObject[] Tanks;

	public UnityEngine.GameObject[] InfoPanel;

	/// <summary>
	/// Static, so it keeps its value across scene loads, but it is not saved between runs of the
	/// game.
	/// </summary>
	[System.NonSerialized]
	public static int Index = 0;

	public TanksCon()
	{
	}

	public virtual void Awake()
	{
		// While Index is 0 the saved choice is reset to 1 before being read below, so this screen
		// opens on the first tank in that case.
		if (Index == 0) {
			this.Tanks[0].SetActive(true);
			this.Tanks[1].SetActive(false);
			this.Tanks[2].SetActive(false);
			this.InfoPanel[0].SetActive(true);
			this.InfoPanel[1].SetActive(false);
			this.InfoPanel[2].SetActive(false);
			UnityEngine.PlayerPrefs.SetInt("ChoosedTank", 1);
		}
		// GetInt returns 0 when the key is missing; any value other than 1, 2 or 3 falls to the
		// final branch.
		if (UnityEngine.PlayerPrefs.GetInt("ChoosedTank") == 1) {
			this.Tanks[0].SetActive(true);
			this.Tanks[1].SetActive(false);
			this.Tanks[2].SetActive(false);
			this.InfoPanel[0].SetActive(true);
			this.InfoPanel[1].SetActive(false);
			this.InfoPanel[2].SetActive(false);
			UnityEngine.Debug.Log("Tank 0 Is Loaded Tank ");
		} else if (UnityEngine.PlayerPrefs.GetInt("ChoosedTank") == 2) {
			this.Tanks[1].SetActive(true);
			this.Tanks[0].SetActive(false);
			this.Tanks[2].SetActive(false);
			this.InfoPanel[0].SetActive(false);
			this.InfoPanel[1].SetActive(true);
			this.InfoPanel[2].SetActive(false);
			UnityEngine.Debug.Log("Tank 1 Is Loaded Tank ");
		} else if (UnityEngine.PlayerPrefs.GetInt("ChoosedTank") == 3) {
			this.Tanks[2].SetActive(true);
			this.Tanks[0].SetActive(false);
			this.Tanks[1].SetActive(false);
			this.InfoPanel[0].SetActive(false);
			this.InfoPanel[1].SetActive(false);
			this.InfoPanel[2].SetActive(true);
			UnityEngine.Debug.Log("Tank 2 Is Loaded Tank ");
		} else {
			this.Tanks[0].SetActive(true);
			this.Tanks[1].SetActive(false);
			this.Tanks[2].SetActive(false);
			this.Tanks[3].SetActive(false);
			this.Tanks[4].SetActive(false);
			this.InfoPanel[0].SetActive(true);
			this.InfoPanel[1].SetActive(false);
			this.InfoPanel[2].SetActive(false);
			this.InfoPanel[3].SetActive(false);
			this.InfoPanel[4].SetActive(false);
			UnityEngine.Debug.Log("Tank 0 Is Loaded Tank ");
		}
	}

	public virtual void PlayGame()
	{
		UnityEngine.Application.LoadLevel("EasyMediumHard");
	}

	public virtual void BackToMain()
	{
		UnityEngine.Application.LoadLevel("moh-batter");
	}

	public virtual void Main()
	{
	}
}
