using UnityEngine;

public class TankStabilizer : MonoBehaviour {

public void Update () {
// rotation.x is a quaternion component, the sine of half the tilt about x, so 0.087 is a tilt of
// 10 degrees.
if(transform.rotation.x>=0.087f||transform.rotation.x<=-0.087f)
{
Quaternion rotation=transform.rotation;
rotation.x=0;
transform.rotation=rotation;
}
// Below height 1.2 the body is lighter at 30, otherwise 70.
if(transform.position.y<1.2f)
GetComponent<Rigidbody>().mass=30;
else
GetComponent<Rigidbody>().mass=70;
  }
}
