/*
 * Unpauses time, then loads the scene at build index 0 after 0.4 s.
 */
using System;
using UnityEngine;

[Serializable]
public class goMainmenueINS : MonoBehaviour
{
    public virtual void OnMouseDown()
    {
        // Invoke uses scaled time, so without this reset the delayed load could never fire while
        // paused.
        Time.timeScale = 1;
        Invoke("GoLevel", 0.4f);
    }

    public virtual void GoLevel()
    {
        Application.LoadLevel(0);
    }

    public virtual void Main()
    {
    }
}
