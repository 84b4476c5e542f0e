/// <summary>
/// Clicking its collider loads the scene at build index 2.
/// </summary>
[System.Serializable]
public class Retry : UnityEngine.MonoBehaviour
{
	public Retry()
	{
	}

	public virtual void OnMouseDown()
	{
		UnityEngine.Application.LoadLevel(2);
	}

	public virtual void Main()
	{
	}
}
