/// <summary>
/// Plays the click sound, then quits the application a quarter second later so the clip can start
/// first.
/// </summary>
[System.Serializable]
public class YesExit : UnityEngine.MonoBehaviour
{
	public UnityEngine.AudioClip click;

	public YesExit()
	{
	}

	public virtual void OnMouseDown()
	{
		this.GetComponent<UnityEngine.AudioSource>().PlayOneShot(this.click);
		this.Invoke("Quit", 0.25f);
	}

	public virtual void Quit()
	{
		UnityEngine.Application.Quit();
	}

	public virtual void Main()
	{
	}
}
