/// <summary>
/// A click shows the loading bar, asks the object named "IntAds" for an interstitial, plays the
/// click sound and loads "MediumDesert" five seconds later.
/// </summary>
[System.Serializable]
public class RetryMD : UnityEngine.MonoBehaviour
{
	public UnityEngine.AudioClip click;

	public UnityEngine.GameObject LoadingBar;

	public bool TimeScale;

	public UnityEngine.GameObject IntAds;

	public UnityEngine.GameObject IntAdsVideo;

	public RetryMD()
	{
	}

	public virtual void Awake()
	{
		this.IntAds = UnityEngine.GameObject.Find("IntAds");
		this.IntAdsVideo = UnityEngine.GameObject.Find("IntAdsVideo");
	}

	public virtual void Update()
	{
		// Invoke counts scaled time, so forcing timeScale to 1 every frame after the click lets
		// the 5-second load fire even if the game was paused.
		if (this.TimeScale) {
			UnityEngine.Time.timeScale = 1;
		}
	}

	public virtual void OnMouseDown()
	{
		this.TimeScale = true;
		this.LoadingBar.SetActive(true);
		if (this.IntAds) {
			this.IntAds.SendMessage("ShowInterstitial");
		}
		this.GetComponent<UnityEngine.AudioSource>().PlayOneShot(this.click);
		this.Invoke("GoLevel", 5);
	}

	public virtual void GoLevel()
	{
		UnityEngine.Application.LoadLevel("MediumDesert");
	}

	public virtual void Main()
	{
	}
}
