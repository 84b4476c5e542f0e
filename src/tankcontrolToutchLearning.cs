/// <summary>
/// Pushes a rigidbody forward along its local Z axis and turns it about Y from a joystick each
/// frame, scaling the push by a speed shared by all instances. Holding Shift while the joystick has
/// vertical input raises that speed by 800 per second, and otherwise it falls by 800 per second.
/// </summary>
[System.Serializable]
public class tankcontrolToutchLearning : UnityEngine.MonoBehaviour
{
	public int minSpeed;

	public float dawaran;

	public float dawaranANDROID;

	public float speedAndroid;

	public UnityEngine.GUITexture forwardTexture;

	public UnityEngine.GUITexture BackTexture;

	public UnityEngine.GUITexture leftTexture;

	public UnityEngine.GUITexture rightTexture;

	public Joystick Joystic;

	public UnityEngine.GUISkin myGUI;

	public tankcontrolToutchLearning()
	{
		this.minSpeed = 600;
		this.dawaran = 5;
		this.dawaranANDROID = 2.9f;
		this.speedAndroid = 4.5f;
	}

	/// <summary>
	/// These are static, so every instance shares them and they keep their values across scene
	/// loads.
	/// </summary>
	[System.NonSerialized]
	public static int maxSpeed = 2500;

	[System.NonSerialized]
	public static float speed = 1500;

	public virtual void Update()
	{
		// Clamping happens before the speed is used, so last frame's change is pulled back into
		// range first, e.g. 2510 becomes 2500.
		this.max_min();
		var inputY = this.Joystic.position.y * tankcontrolToutchLearning.speed;
		var inputX = this.Joystic.position.x * this.dawaran;
		this.GetComponent<UnityEngine.Rigidbody>().AddRelativeForce(0, 0, inputY);
		this.transform.Rotate(0, inputX, 0);
		// With the joystick centred vertically, inputY is zero, so the speed falls toward
		// minSpeed.
		if ((UnityEngine.Input.GetKey(UnityEngine.KeyCode.LeftShift) || UnityEngine.Input.GetKey(UnityEngine.KeyCode.RightShift)) && inputY != 0)
			tankcontrolToutchLearning.speed += 800 * UnityEngine.Time.deltaTime;
		else
			tankcontrolToutchLearning.speed -= 800 * UnityEngine.Time.deltaTime;
	}

	public virtual void max_min()
	{
		if (!(tankcontrolToutchLearning.speed <= tankcontrolToutchLearning.maxSpeed))
			tankcontrolToutchLearning.speed = tankcontrolToutchLearning.maxSpeed;
		// This check runs last, so if maxSpeed is below minSpeed, speed ends at minSpeed.
		if (!(tankcontrolToutchLearning.speed >= this.minSpeed))
			tankcontrolToutchLearning.speed = this.minSpeed;
	}

	public virtual void Main()
	{
	}
}
