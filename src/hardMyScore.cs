/*
 * An empty component that gives its object no fields or messages.
 */
using UnityEngine;

public class hardMyScore : MonoBehaviour {
}
