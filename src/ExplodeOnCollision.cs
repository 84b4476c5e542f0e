/*
 * On its first collision, spawns the Expl prefab at this object's position and destroys this
 * object.
 */
using UnityEngine;

public class ExplodeOnCollision : MonoBehaviour
{
public Transform Expl;

public virtual void  update (){
}

void  OnCollisionEnter ( ){
			Instantiate(Expl,transform.position,Quaternion.identity);
			Destroy(gameObject);
 	}

void  Main (){
 }

}
