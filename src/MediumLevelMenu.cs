using System;
using Boo.Lang.Runtime;
using UnityEngine;

[Serializable]
public class MediumLevelMenu : MonoBehaviour
{
    public GameObject IntAds;

    public Texture JungleBtnTexture;

    public Texture SnowBtnTexture;

    public Texture DesrtBtnTexture;

    public Texture BackBtnTexture;

    public AudioClip click;

    public GameObject Loading;

    public bool windowOpen;

    public bool windowOpen2;

    /// <summary>
    /// The rect fields are fractions of the screen size; for example left 0.1 on a 1280 wide screen
    /// places the button at x 128.
    /// </summary>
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

    public MediumLevelMenu()
    {
        windowOpen = true;
        windowOpen2 = true;
    }

    public virtual void OnGUI()
    {
        // windowOpen hides every button once a map is picked, so a second click cannot queue
        // another load.
        if (windowOpen)
        {
            bool num = GUI.Button(new Rect(left * (float)Screen.width, top * (float)Screen.height, width * (float)Screen.width, height * (float)Screen.height), JungleBtnTexture);
            if (num)
            {
                ((AudioSource)GetComponent(typeof(AudioSource))).PlayOneShot(click, 1.0f);
                Loading.SetActive(true);
                // Fourteen seconds pass while the loading object shows before the ad and the scene
                // load.
                Invoke("GoMedJungle", (float)14);
                windowOpen = false;
                windowOpen2 = false;
                AudioListener.volume = 0.4f;
            }

            // Checked again so the other buttons vanish in the same frame as a map click.
            if (windowOpen)
            {
                bool num2 = GUI.Button(new Rect(left1 * (float)Screen.width, top1 * (float)Screen.height, width1 * (float)Screen.width, height1 * (float)Screen.height), SnowBtnTexture);
                if (num2)
                {
                    ((AudioSource)GetComponent(typeof(AudioSource))).PlayOneShot(click, 1.0f);
                    Loading.SetActive(true);
                    Invoke("GoMedSnow", (float)14);
                    windowOpen = false;
                    windowOpen2 = false;
                    AudioListener.volume = 0.4f;
                }

                if (windowOpen)
                {
                    bool num3 = GUI.Button(new Rect(left2 * (float)Screen.width, top2 * (float)Screen.height, width2 * (float)Screen.width, height2 * (float)Screen.height), DesrtBtnTexture);
                    if (num3)
                    {
                        ((AudioSource)GetComponent(typeof(AudioSource))).PlayOneShot(click, 1.0f);
                        Loading.SetActive(true);
                        Invoke("GoMedDesert", (float)14);
                        windowOpen = false;
                        windowOpen2 = false;
                        AudioListener.volume = 0.4f;
                    }
                }

                // windowOpen2 closes only the back button; it is also cleared when a map is
                // picked.
                if (windowOpen2)
                {
                    bool num3 = GUI.Button(new Rect(left3 * (float)Screen.width, top3 * (float)Screen.height, width3 * (float)Screen.width, height3 * (float)Screen.height), BackBtnTexture);
                    if (num3)
                    {
                        ((AudioSource)GetComponent(typeof(AudioSource))).PlayOneShot(click, 1.0f);
                        Invoke("BackBtn", (float)0.4);
                        windowOpen2 = false;
                    }
                }
            }
        }
    }

    public virtual void GoMedJungle()
    {
        // The interstitial is requested just before the load; it relies on the persistent IntAds
        // object from AdsManager.
        IntAds.SendMessage("ShowInterstitial");
        Application.LoadLevel("MediumJungle");
    }

    public virtual void GoMedSnow()
    {
        IntAds.SendMessage("ShowInterstitial");
        Application.LoadLevel("MediumSnow");
    }

    public virtual void GoMedDesert()
    {
        IntAds.SendMessage("ShowInterstitial");
        Application.LoadLevel("MediumDesert");
    }

    public virtual void BackBtn()
    {
        Application.LoadLevel("EasyMediumHard");
    }

    public virtual void Start()
    {
        IntAds = GameObject.Find("IntAds");
    }

    public virtual void Main()
    {
    }
}
