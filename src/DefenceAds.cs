/*
 * Both handlers have empty bodies, so clicking this object does nothing.
 */
using System;
using UnityEngine;

[Serializable]
public class DefenceAds : MonoBehaviour
{
    public virtual void OnMouseDown()
    {
    }

    public virtual void Main()
    {
    }
}
