/*
 * Draws an immediate-mode menu of three hard-level buttons and a back button. Rectangles are given
 * as screen fractions, so a left of 0.1 on a 1920-pixel-wide screen puts a button at x = 192.
 * Picking a level plays a click, shows the Loading object and lowers the global volume to 0.4. It
 * also clears both window flags so no button is drawn again, and schedules a method 14 s later.
 * That method asks the IntAds object for an interstitial and then loads the scene.
 */
using System;
using UnityEngine;

[Serializable]
public class HardLevelMenu : MonoBehaviour
{
    public GameObject IntAds;

    public Texture JungleBtnTexture;

    public Texture SnowBtnTexture;

    public Texture DesrtBtnTexture;

    public Texture BackBtnTexture;

    public AudioClip click;

    public GameObject Loading;

    /// <summary>
    /// Gates the three level buttons and the block holding the back button; once a level is picked
    /// it stays false.
    /// </summary>
    public bool windowOpen;

    /// <summary>
    /// Gates only the back button, which also needs windowOpen.
    /// </summary>
    public bool windowOpen2;

    public float left;

    public float top;

    public float width;

    public float height;

    public float left1;

    public float top1;

    public float width1;

    public float height1;

    public float left2;

    public float top2;

    public float width2;

    public float height2;

    public float left3;

    public float top3;

    public float width3;

    public float height3;

    public HardLevelMenu()
    {
        windowOpen = true;
        windowOpen2 = true;
    }

    public virtual void OnGUI()
    {
        if (windowOpen)
        {
            if (GUI.Button(new Rect(left * Screen.width, top * Screen.height, width * Screen.width, height * Screen.height), JungleBtnTexture))
            {
                GetComponent<AudioSource>().PlayOneShot(click, 1.0f);
                Loading.SetActive(true);
                Invoke("GoHardJungle", 14);
                windowOpen = false;
                windowOpen2 = false;
                AudioListener.volume = 0.4f;
            }

            // This re-check hides the remaining buttons in the same OnGUI pass once the jungle
            // button has closed the window.
            if (windowOpen)
            {
                if (GUI.Button(new Rect(left1 * Screen.width, top1 * Screen.height, width1 * Screen.width, height1 * Screen.height), SnowBtnTexture))
                {
                    GetComponent<AudioSource>().PlayOneShot(click, 1.0f);
                    Loading.SetActive(true);
                    Invoke("GoHardSnow", 14);
                    windowOpen = false;
                    windowOpen2 = false;
                    AudioListener.volume = 0.4f;
                }

                if (windowOpen)
                {
                    if (GUI.Button(new Rect(left2 * Screen.width, top2 * Screen.height, width2 * Screen.width, height2 * Screen.height), DesrtBtnTexture))
                    {
                        Loading.SetActive(true);
                        GetComponent<AudioSource>().PlayOneShot(click, 1.0f);
                        Invoke("GoHardDesert", 14);
                        windowOpen = false;
                        windowOpen2 = false;
                        AudioListener.volume = 0.4f;
                    }
                }

                if (windowOpen2)
                {
                    if (GUI.Button(new Rect(left3 * Screen.width, top3 * Screen.height, width3 * Screen.width, height3 * Screen.height), BackBtnTexture))
                    {
                        GetComponent<AudioSource>().PlayOneShot(click, 1.0f);
                        Invoke("BackBtn", 0.4f);
                        // Only windowOpen2 is cleared, so the level buttons stay drawn and
                        // clickable during the 0.4 s before BackBtn runs.
                        windowOpen2 = false;
                    }
                }
            }
        }
    }

    public virtual void GoHardJungle()
    {
        // SendMessage calls ShowInterstitial on any component of IntAds by name; by default Unity
        // logs an error if none has it.
        IntAds.SendMessage("ShowInterstitial");
        Application.LoadLevel("HardJungle");
    }

    public virtual void GoHardSnow()
    {
        IntAds.SendMessage("ShowInterstitial");
        Application.LoadLevel("HardSnow");
    }

    public virtual void GoHardDesert()
    {
        IntAds.SendMessage("ShowInterstitial");
        Application.LoadLevel("HardDesert");
    }

    public virtual void BackBtn()
    {
        Application.LoadLevel("EasyMediumHard");
    }

    public virtual void Start()
    {
        // GameObject.Find matches by name and finds only active objects, so this depends on the
        // persistent ad object carrying the name "IntAds".
        IntAds = GameObject.Find("IntAds");
    }

    public virtual void Main()
    {
    }
}
