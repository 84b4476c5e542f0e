/// <summary>
/// Draws the fixed mission text as an immediate-mode GUI label on every GUI pass.
/// </summary>
[System.Serializable]
public class MissionDisplay : UnityEngine.MonoBehaviour
{
	public string mission;

	public UnityEngine.GUIStyle customGuiStyle;

	public MissionDisplay()
	{
		this.mission = "Stop between two foothills under blue light";
	}

	public virtual void Update()
	{
	}

	public virtual void OnGUI()
	{
		// The rect is in screen pixels from the top-left corner, so it does not scale with
		// resolution.
		UnityEngine.GUI.Label(new UnityEngine.Rect(330, 550, 300, 30), mission);
	}

	public virtual void Main()
	{
	}
}
