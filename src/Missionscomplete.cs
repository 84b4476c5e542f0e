/*
 * When this object's trigger touches a collider tagged "winpoint", waits one second and then loads
 * the "moh-batter" scene.
 */
using System;
using System.Collections;
using UnityEngine;

[Serializable]
public class Missionscomplete : MonoBehaviour
{
    /// <summary>
    /// Unity runs an IEnumerator OnTriggerEnter as a coroutine, which lets it yield the one-second
    /// wait.
    /// </summary>
    public virtual IEnumerator OnTriggerEnter(Collider hit)
    {
        if (hit.gameObject.tag == "winpoint")
        {
            yield return new WaitForSeconds(1);
            Application.LoadLevel("moh-batter");
        }
    }

    public virtual void Main()
    {
    }
}
