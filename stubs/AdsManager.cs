// Plain stand-in for the ad network's plug-in (no ad service here): each call logs one line on the
// engine's output and nothing is shown or sent.
using UnityEngine;

public class AdsManager
{
    static AdsManager instance;

    public static AdsManager GetInstance() => instance ??= new AdsManager();

    public void InitiateAds() => Debug.Log("AdsManager.InitiateAds");

    public static void ShowBannerTC() => Debug.Log("AdsManager.ShowBannerTC");

    public static void HideBannerTC() => Debug.Log("AdsManager.HideBannerTC");

    /// <summary>The full-screen ad.</summary>
    public static void ShowAd() => Debug.Log("AdsManager.ShowAd");

    /// <summary>The maker's more-games page.</summary>
    public static void ShowMore() => Debug.Log("AdsManager.ShowMore");

    /// <summary>The store's rating page.</summary>
    public static void ShowRate() => Debug.Log("AdsManager.ShowRate");
}
