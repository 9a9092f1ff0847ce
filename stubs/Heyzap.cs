// Stand-in for the Heyzap ads SDK (HeyzapAds, HZInterstitialAd), an ad service: no ad network
// is reached; it notes that ads are ready and logs the interstitials it would show.
using UnityEngine;

public static class HeyzapAds
{
    public const int FLAG_NO_OPTIONS = 1;
    public static bool started;

    public static void start(int flags)
    {
        started = true;
        Debug.Log("Heyzap: started, ads ready");
    }
}

public static class HZInterstitialAd
{
    public static bool ready;

    public static void fetch(string tag)
    {
        ready = true;
        Debug.Log("Heyzap: interstitial " + tag + " ready");
    }

    public static void show(string tag) => Debug.Log("Heyzap: interstitial " + tag + " shown");
}
