/// <summary>
/// When this trigger touches an object tagged "Terrain", it replaces the tank with a Modamara
/// instance at this object's position and rotation.
/// </summary>
[System.Serializable]
public class TerrainTrigger : UnityEngine.MonoBehaviour
{
	public UnityEngine.Transform Modamara;

	public UnityEngine.GameObject MyTank;

	public UnityEngine.Transform CameraPivot;

	public TerrainTrigger()
	{
	}

	public virtual void OnTriggerEnter(UnityEngine.Collider hit)
	{
		if (hit.gameObject.tag == "Terrain") {
			// If the pivot is a child of the tank, detaching it first keeps it from being
			// destroyed along with the tank.
			this.CameraPivot.parent = null;
			UnityEngine.Object.Destroy(this.MyTank);
			UnityEngine.Object.Instantiate(this.Modamara, this.transform.position, this.transform.rotation);
		}
	}

	public virtual void Main()
	{
	}
}
