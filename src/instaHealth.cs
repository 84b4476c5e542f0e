/*
 * After timeDelay seconds, spawns the prefab at this object's position and rotation, then destroys
 * this object.
 */
using System;
using UnityEngine;

[Serializable]
public class instaHealth : MonoBehaviour
{
    public GameObject prefab;

    public int timeDelay; // = 20

    public instaHealth()
    {
        timeDelay = 20;
    }

    public virtual System.Collections.IEnumerator Start()
    {
        while (true)
        {
            yield return new WaitForSeconds(timeDelay);
            UnityEngine.Object.Instantiate(prefab, transform.position, transform.rotation);
            // Destroying the GameObject stops its coroutines, so the loop body runs only once.
            UnityEngine.Object.Destroy(gameObject);
        }
    }

    public virtual void Main()
    {
    }
}
