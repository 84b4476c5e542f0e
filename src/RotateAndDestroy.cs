/// <summary>
/// Spins its object about the y axis and destroys it about seven seconds after its first frame.
/// </summary>
[System.Serializable]
public class RotateAndDestroy : UnityEngine.MonoBehaviour
{
	public int rotateSpeed;

	public RotateAndDestroy()
	{
		this.rotateSpeed = 50;
	}

	public virtual void Update()
	{
		this.transform.Rotate(0, UnityEngine.Time.deltaTime * this.rotateSpeed, 0);
		// Queued anew every frame; the earliest call, from the first frame, ends the object.
		this.Invoke("DESTROY", 7);
	}

	public virtual void DESTROY()
	{
		UnityEngine.Object.Destroy(this.gameObject);
	}

	public virtual void Main()
	{
	}
}
