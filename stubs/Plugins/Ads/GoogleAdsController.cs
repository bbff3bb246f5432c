// Stand-in for the game's ads controller (GoogleAdsController) over the Google Mobile Ads SDK: there is no ads service here, so no ad ever loads.
using System;
using UnityEngine;

public class GoogleAdsController : MonoBehaviour
{
    // Whether a rewarded video has loaded: never.
    public bool MadiationIsLoaded() { return false; }

    // Plays the rewarded video; the callback gets null once it was watched, else the error.
    public void ShowRewardBasedVideo(Action<string> callback)
    {
        if (callback != null) callback("error! no ad loaded");
    }

    public void BannerHide() { }
    public void ShowInterstitial() { }
}
