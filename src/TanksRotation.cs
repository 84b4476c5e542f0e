/// <summary>
/// Turns its object about the y axis at rotateSpeed degrees per second, 50 by default.
/// </summary>
[System.Serializable]
public class TanksRotation : UnityEngine.MonoBehaviour
{
	public int rotateSpeed;

	public TanksRotation()
	{
		this.rotateSpeed = 50;
	}

	public virtual void Update()
	{
		this.transform.Rotate(0, UnityEngine.Time.deltaTime * this.rotateSpeed, 0);
	}

	public virtual void Main()
	{
	}
}
