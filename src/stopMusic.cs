/// <summary>
/// A component whose Awake and Main methods have empty bodies.
/// </summary>
[System.Serializable]
public class stopMusic : UnityEngine.MonoBehaviour
{
	public stopMusic()
	{
	}

	public virtual void Awake()
	{
	}

	public virtual void Main()
	{
	}
}
