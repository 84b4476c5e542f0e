/*
 * Clicking schedules a load of "H-JungleSnowCity" 0.4 s ahead and plays the click sound, so the
 * sound starts before the scene switches.
 */
using System;
using UnityEngine;

[Serializable]
public class goHard : MonoBehaviour
{
    public AudioClip click;

    public virtual void OnMouseDown()
    {
        Invoke("GoLevel", 0.4f);
        GetComponent<AudioSource>().PlayOneShot(click, 1.0f);
    }

    public virtual void GoLevel()
    {
        Application.LoadLevel("H-JungleSnowCity");
    }

    public virtual void Main()
    {
    }
}
