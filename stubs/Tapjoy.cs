// Stand-in for the Tapjoy plug-in (TapjoyPlugin), an offer wall and points service: the balance
// lives here, starts at 0 and is not spent below 0; the offer wall earns nothing. Only a test's
// own call adds points.
using UnityEngine;

public static class TapjoyPlugin
{
    public static int points;

    public static void GetTapPoints() => GameObject.FindWithTag("Player").SendMessage("updatetapjoycredits", points);

    public static void SpendTapPoints(int amount)
    {
        if (amount > points)
        {
            Debug.Log("Tapjoy: spend of " + amount + " points refused, only " + points + " held");
            return;
        }
        points -= amount;
        Debug.Log("Tapjoy: spent " + amount + " points, " + points + " left");
    }

    /// <summary>
    /// Only logs; the real plug-in opens the offer wall.
    /// </summary>
    public static void ShowOffers() => Debug.Log("Tapjoy: offer wall shown (earns nothing here)");
    public static void GetDisplayAd() => Debug.Log("Tapjoy: banner shown");
    public static void HideDisplayAd() => Debug.Log("Tapjoy: banner hidden");
}
