/*
 * Ensures one persistent copy of each ad prefab exists. Start instantiates a prefab only when no
 * object with the matching tag is found, then marks the copy to survive scene loads so that
 * returning to this scene adds no duplicate.
 */
using System;
using UnityEngine;

[Serializable]
public class AdsManager : MonoBehaviour
{
    public GameObject IntAds;

    public GameObject IntAdsVideo;

    public virtual void Start()
    {
        if (!GameObject.FindGameObjectWithTag("IntAds"))
        {
            GameObject ads = UnityEngine.Object.Instantiate(IntAds, transform.position, Quaternion.identity);
            // Instantiate adds "(Clone)" to the name; restoring the prefab's name lets name
            // lookups such as GameObject.Find match it.
            ads.name = IntAds.name;
            UnityEngine.Object.DontDestroyOnLoad(ads);
        }

        if (!GameObject.FindGameObjectWithTag("IntAdsVideo"))
        {
            GameObject videoAds = UnityEngine.Object.Instantiate(IntAdsVideo, transform.position, Quaternion.identity);
            videoAds.name = IntAdsVideo.name;
            UnityEngine.Object.DontDestroyOnLoad(videoAds);
        }
    }

    public virtual void Main()
    {
    }
}
