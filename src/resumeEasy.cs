/// <summary>
/// Resume button for the easy levels: Awake finds the player's tank by the tag matching the saved
/// "ChoosedTank" value, and a click restores time, plays a sound, then 0.4 seconds later shows the
/// radar and Plan objects, hides the pause menu and enables the tank's health, control, attack and
/// score components again.
/// </summary>
[System.Serializable]
public class resumeEasy : UnityEngine.MonoBehaviour
{
	public UnityEngine.GameObject pauseMenu;

	public UnityEngine.GameObject dababaty;

	public UnityEngine.AudioClip click;

	public UnityEngine.GameObject Plan;

	public UnityEngine.GameObject Radar;

	public resumeEasy()
	{
	}

	public virtual void Awake()
	{
		// Values 1 to 5 map to tags Tank0 to Tank4; any other value, including 0 for a missing
		// key, leaves dababaty as set in the Inspector.
		if (UnityEngine.PlayerPrefs.GetInt("ChoosedTank") == 1) {
			this.dababaty = UnityEngine.GameObject.FindGameObjectWithTag("Tank0");
		} else if (UnityEngine.PlayerPrefs.GetInt("ChoosedTank") == 2) {
			this.dababaty = UnityEngine.GameObject.FindGameObjectWithTag("Tank1");
		} else if (UnityEngine.PlayerPrefs.GetInt("ChoosedTank") == 3) {
			this.dababaty = UnityEngine.GameObject.FindGameObjectWithTag("Tank2");
		} else if (UnityEngine.PlayerPrefs.GetInt("ChoosedTank") == 4) {
			this.dababaty = UnityEngine.GameObject.FindGameObjectWithTag("Tank3");
		} else if (UnityEngine.PlayerPrefs.GetInt("ChoosedTank") == 5) {
			this.dababaty = UnityEngine.GameObject.FindGameObjectWithTag("Tank4");
		}
	}

	public virtual void OnMouseDown()
	{
		// Time has to run again before the delayed call, since Invoke waits on scaled time and
		// would not fire at timeScale 0.
		UnityEngine.Time.timeScale = 1;
		this.Invoke("ResumeFn", 0.4f);
		this.GetComponent<UnityEngine.AudioSource>().PlayOneShot(this.click);
	}

	public virtual void ResumeFn()
	{
		this.Radar.SetActive(true);
		this.Plan.SetActive(true);
		this.pauseMenu.SetActive(false);
		this.dababaty.GetComponent<Easytankhealth>().enabled = true;
		this.dababaty.GetComponent<tankcontrol>().enabled = true;
		this.dababaty.GetComponent<mytankattack>().enabled = true;
		this.dababaty.GetComponent<EasymyScore>().enabled = true;
	}

	public virtual void Main()
	{
	}
}
