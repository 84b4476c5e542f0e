/// <summary>
/// Drives the player tank from a joystick: each frame speed is clamped into its range, then the
/// vertical axis pushes the rigidbody forward or back and the horizontal axis turns the transform.
/// </summary>
[System.Serializable]
public class tankcontrol : UnityEngine.MonoBehaviour
{
	public int maxSpeed;

	public float speed;

	public int minSpeed;

	public float dawaran;

	public Joystick Joystic;

	public UnityEngine.GameObject Loading;

	public tankcontrol()
	{
		this.maxSpeed = 52000;
		this.speed = 52000;
		this.minSpeed = 600;
		this.dawaran = 28;
	}

	public virtual void Awake()
	{
	}

	public virtual void Start()
	{
		// Mass is set at start, overriding the Rigidbody's Inspector value.
		this.GetComponent<UnityEngine.Rigidbody>().mass = 30;
		this.Loading.SetActive(false);
	}

	public virtual void Update()
	{
		this.max_min();
		// With y at 0.5, speed 52000 and a 0.02 s frame, the force is 0.5 × 52000 × 0.02 = 520.
		var inputY = this.Joystic.position.y * this.speed;
		var inputX = this.Joystic.position.x * this.dawaran;
		this.GetComponent<UnityEngine.Rigidbody>().AddRelativeForce(0, 0, inputY * UnityEngine.Time.deltaTime);
		this.transform.Rotate(0, inputX * UnityEngine.Time.deltaTime, 0);
	}

	public virtual void max_min()
	{
		// Keeps speed within minSpeed to maxSpeed, 600 to 52000 by default.
		if (!(this.speed <= this.maxSpeed))
			this.speed = this.maxSpeed;
		if (!(this.speed >= this.minSpeed))
			this.speed = this.minSpeed;
	}

	public virtual void Main()
	{
	}
}
