/*
 * An empty component, so Engine finds no message method on it.
 */
using UnityEngine;

public class hardTtankhealth : MonoBehaviour {
}
