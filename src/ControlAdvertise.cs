/*
 * Shows an ad canvas when the scene starts and hides the batter background and main menu.
 * CloseAdvertise reverses all three toggles.
 */
using System;
using UnityEngine;

[Serializable]
public class ControlAdvertise : MonoBehaviour
{
    public GameObject AdvertiseCanvas;

    public GameObject BackgroundBatter;

    public GameObject MainMenu;

    public virtual void Start()
    {
        BackgroundBatter.SetActive(false);
        AdvertiseCanvas.SetActive(true);
        MainMenu.SetActive(false);
    }

    public virtual void CloseAdvertise()
    {
        AdvertiseCanvas.SetActive(false);
        BackgroundBatter.SetActive(true);
        MainMenu.SetActive(true);
    }

    public virtual void PlayNowBtn()
    {
    }

    public virtual void Main()
    {
    }
}
