/*
 * A click plays the click sound and activates the pre-placed Instruction object 0.4 s later.
 */
using System;
using UnityEngine;

[Serializable]
public class howToPlayBatter : MonoBehaviour
{
    public GameObject Instruction;

    public AudioClip click;

    public virtual void OnMouseDown()
    {
        GetComponent<AudioSource>().PlayOneShot(click, 1.0f);
        // The delay lets the click sound start before the instructions appear.
        Invoke("InstructionFN", 0.4f);
    }

    public virtual void InstructionFN()
    {
        Instruction.SetActive(true);
    }

    public virtual void Main()
    {
    }
}
