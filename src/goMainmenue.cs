/*
 * Returns to the "moh-batter" scene two seconds after a click and shows a loading bar meanwhile.
 * The click sets a flag that makes Update force Time.timeScale back to 1. Invoke runs on scaled
 * time, so a paused game would otherwise never reach GoLevel.
 */
using System;
using UnityEngine;

[Serializable]
public class goMainmenue : MonoBehaviour
{
    public AudioClip click;

    public GameObject IntAds;

    public GameObject LoadingBar;

    public bool TimeScale;

    public virtual void Awake()
    {
        IntAds = GameObject.Find("IntAds");
    }

    public virtual void Update()
    {
        // This runs every frame after the click, overriding any pause until the scene changes.
        if (TimeScale)
            Time.timeScale = 1f;
    }

    public virtual void OnMouseDown()
    {
        TimeScale = true;
        LoadingBar.SetActive(true);
        Invoke("GoLevel", 2);
        GetComponent<AudioSource>().PlayOneShot(click, 1.0f);
    }

    public virtual void GoLevel()
    {
        // Reached only if timeScale is above 0 long enough for two scaled seconds to pass.
        Application.LoadLevel("moh-batter");
    }

    public virtual void Main()
    {
    }
}
