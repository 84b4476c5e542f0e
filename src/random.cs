/// <summary>
/// Each press of Fire1 spawns one random entry from trash at this object's pose.
/// </summary>
[System.Serializable]
public class random : UnityEngine.MonoBehaviour
{
	public UnityEngine.GameObject[] trash;

	public random()
	{
	}

	public virtual void Update()
	{
		// The integer overload excludes the upper bound, so the index runs from 0 to trash.Length
		// - 1.
		if (UnityEngine.Input.GetButtonDown("Fire1"))
			UnityEngine.Object.Instantiate(trash[UnityEngine.Random.Range(0, trash.Length)], this.transform.position, this.transform.rotation);
	}

	public virtual void Main()
	{
	}
}
