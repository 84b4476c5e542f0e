/// <summary>
/// Each frame, tints its GUITexture red while the primary mouse button is held and gray otherwise.
/// </summary>
[System.Serializable]
public class shootBTN : UnityEngine.MonoBehaviour
{
	public UnityEngine.Transform AimPoint;

	public shootBTN()
	{
	}

	public virtual void Start()
	{
	}

	public virtual void Update()
	{
		if (UnityEngine.Input.GetMouseButton(0))
			this.GetComponent<UnityEngine.GUITexture>().color = UnityEngine.Color.red;
		else
			this.GetComponent<UnityEngine.GUITexture>().color = UnityEngine.Color.gray;
	}

	public virtual void Main()
	{
	}
}
