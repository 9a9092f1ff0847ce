// Stand-in for the Heyzap ads SDK (HeyzapAds, HZInterstitialAd), an ad service: no ad network
// is reached; it logs that ads are ready and each interstitial it would show.
using UnityEngine;

public static class HeyzapAds
{
    public const int FLAG_NO_OPTIONS = 1;

    public static void start(int flags) => Debug.Log("Heyzap: started, ads ready");
}

public static class HZInterstitialAd
{
    public static void fetch(string tag) => Debug.Log("Heyzap: interstitial " + tag + " ready");

    /// <summary>
    /// Only logs; the real SDK displays the ad.
    /// </summary>
    public static void show(string tag) => Debug.Log("Heyzap: interstitial " + tag + " shown");
}
