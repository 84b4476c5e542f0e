using UnityEngine;

public class TankStabilizer : MonoBehaviour {

public void Update () {
// rotation.x is a quaternion component in the range -1 to 1, so this branch runs only with exact
// values of 1 or -1.
if(transform.rotation.x>=10||transform.rotation.x<=-10)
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
