/*
 * Destroys the GameObject it is attached to whenever Main is called.
 */
using UnityEngine;

public class SelfDestruct : MonoBehaviour {
     public void Main(){
        Destroy (gameObject);
     }
}
