/*
 * Hides the Instruction object when this object's collider is clicked.
 */
using UnityEngine;

public class closeInstruction : MonoBehaviour {
public GameObject Instruction;

public void OnMouseDown(){
Instruction.SetActive(false);
}
}
