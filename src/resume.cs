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

	/// <summary>
	/// Time scale goes back to 1 before the tank components are re-enabled, so they resume at
	/// normal speed.
	/// </summary>
	public virtual void OnMouseDown()
	{
		UnityEngine.Time.timeScale = (float) 1;
		this.pauseMenu.SetActive(false);
		((Easytankhealth) this.dababaty.GetComponent(typeof(Easytankhealth))).enabled = true;
		((tankcontrol) this.dababaty.GetComponent(typeof(tankcontrol))).enabled = true;
		((mytankattack) this.dababaty.GetComponent(typeof(mytankattack))).enabled = true;
	}

	public virtual void Main()
	{
	}
}
