/// <summary>
/// Spins its object about the y axis at rotateSpeed degrees per second; Main queues its destruction
/// after 15 seconds.
/// </summary>
[System.Serializable]
public class SpinAndDestroy : UnityEngine.MonoBehaviour
{
	public int rotateSpeed;

	public SpinAndDestroy()
	{
		this.rotateSpeed = 50;
	}

	public virtual void Update()
	{
		this.transform.Rotate(0, UnityEngine.Time.deltaTime * this.rotateSpeed, 0);
	}

	public virtual void DESTROY()
	{
		UnityEngine.Object.Destroy(this.gameObject);
	}

	public virtual void Main()
	{
		this.Invoke("DESTROY", 15);
	}
}
