// Stand-in for the on-screen touch joystick of Unity's mobile standard assets: position follows a touch over
// this object's GUITexture, measured from the texture's centre, each axis -1..1, and is zero with no touch there.
using UnityEngine;

public class Joystick : MonoBehaviour {
	public Vector2 position;

	void Update() {
		var texture = GetComponent<GUITexture>();
		Rect area = texture.pixelInset;
		position = Vector2.zero;
		foreach (Touch touch in Input.touches)
			if (texture.HitTest(touch.position))
				position = new Vector2((touch.position.x - area.x) / area.width * 2 - 1, (touch.position.y - area.y) / area.height * 2 - 1);
	}
}
