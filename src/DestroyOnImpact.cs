/// <summary>
/// Destroys its own game object as soon as it collides with an object tagged "dababa".
/// </summary>
[System.Serializable]
public class DestroyOnImpact : UnityEngine.MonoBehaviour
{
	public UnityEngine.AudioClip impact;

	public DestroyOnImpact()
	{
	}

	public virtual void OnCollisionEnter(UnityEngine.Collision hit)
	{
		if (hit.gameObject.tag == "dababa")
			UnityEngine.Object.Destroy(this.gameObject);
	}

	public virtual void Main()
	{
	}
}
