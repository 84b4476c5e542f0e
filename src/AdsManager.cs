using System;
using Boo.Lang.Runtime;
using UnityEngine;

[Serializable]
public class AdsManager : MonoBehaviour
{
    public GameObject IntAds;

    public GameObject IntAdsVideo;

    public virtual void Start()
    {
        // Only the first scene's manager creates the ad objects; DontDestroyOnLoad keeps them, and
        // the tag check stops duplicates on later loads.
        if (!GameObject.FindGameObjectWithTag("IntAds"))
        {
            GameObject val = (GameObject)UnityEngine.Object.Instantiate((UnityEngine.Object)(object)IntAds, ((Component)this).transform.position, Quaternion.identity);
            ((UnityEngine.Object)val).name = ((UnityEngine.Object)IntAds).name;
            UnityEngine.Object.DontDestroyOnLoad((UnityEngine.Object)(object)val);
        }

        if (!GameObject.FindGameObjectWithTag("IntAdsVideo"))
        {
            GameObject val2 = (GameObject)UnityEngine.Object.Instantiate((UnityEngine.Object)(object)IntAdsVideo, ((Component)this).transform.position, Quaternion.identity);
            ((UnityEngine.Object)val2).name = ((UnityEngine.Object)IntAdsVideo).name;
            UnityEngine.Object.DontDestroyOnLoad((UnityEngine.Object)(object)val2);
        }
    }

    public virtual void Main()
    {
    }
}
