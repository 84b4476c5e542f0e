/// <summary>
/// Moves its object steadily along its own local z axis every frame.
/// </summary>
[System.Serializable]
public class ForwardMover : UnityEngine.MonoBehaviour
{
	public float speed;

	public ForwardMover()
	{
		this.speed = 0.1f;
	}

	public virtual void Start()
	{
	}

	public virtual void Update()
	{
		// Scaling by deltaTime makes speed units per second, so 0.1 moves 0.1 units each second.
		this.transform.Translate(0, 0, UnityEngine.Time.deltaTime * this.speed);
	}

	public virtual void Main()
	{
	}
}
