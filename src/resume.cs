/// <summary>
/// A click unpauses the game: time returns to normal speed, the pause menu is hidden, and the
/// health, control and attack components on dababaty are enabled again.
/// </summary>
[System.Serializable]
public class resume : UnityEngine.MonoBehaviour
{
	public UnityEngine.GameObject pauseMenu;

	public UnityEngine.Transform dababaty;

	public resume()
	{
	}

	public virtual void Start()
	{
	}

	public virtual void OnMouseDown()
	{
		UnityEngine.Time.timeScale = 1;
		this.pauseMenu.SetActive(false);
		this.dababaty.GetComponent<Easytankhealth>().enabled = true;
		this.dababaty.GetComponent<tankcontrol>().enabled = true;
		this.dababaty.GetComponent<mytankattack>().enabled = true;
	}

	public virtual void Main()
	{
	}
}
