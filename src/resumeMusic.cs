/// <summary>
/// Plays the click clip through the object's AudioSource when its collider is clicked.
/// </summary>
[System.Serializable]
public class resumeMusic : UnityEngine.MonoBehaviour
{
	public UnityEngine.AudioClip click;

	public resumeMusic()
	{
	}

	public virtual void OnMouseDown()
	{
		this.GetComponent<UnityEngine.AudioSource>().PlayOneShot(this.click);
	}

	public virtual void Main()
	{
	}
}
