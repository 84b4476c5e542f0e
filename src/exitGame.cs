/*
 * A click plays the click sound and quits the application 0.4 s later.
 */
using System;
using UnityEngine;

[Serializable]
public class exitGame : MonoBehaviour
{
    public AudioClip click;

    public virtual void OnMouseDown()
    {
        GetComponent<AudioSource>().PlayOneShot(click, 1.0f);
        Invoke("QUITFN", 0.4f);
    }

    public virtual void QUITFN()
    {
        // Application.Quit is ignored in the Unity editor.
        Application.Quit();
    }

    public virtual void Main()
    {
    }
}
