/// <summary>
/// Opens a fixed store page in the device's browser or store app when its collider is clicked.
/// </summary>
[System.Serializable]
public class RateGameLink : UnityEngine.MonoBehaviour
{
	public RateGameLink()
	{
	}

	public virtual void OnMouseDown()
	{
		UnityEngine.Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.moreapps");
	}

	public virtual void Main()
	{
	}
}
