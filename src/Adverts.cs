/*
 * Counts losses, spins and idle seconds in static fields that other scripts can raise. When any of
 * them passes its threshold and ads are on, it shows a Heyzap interstitial on Android or iPhone
 * and resets the counter that fired. Start starts the ad service and fetches the placement.
 */
using UnityEngine;

public class Adverts : MonoBehaviour {

public static bool adReady = true;
public static int loss; 
public static int spin;
public static float idletime;

public void Start () {

        if(machine.showAds)
        {
          HeyzapAds.start(HeyzapAds.FLAG_NO_OPTIONS);
          
           if (Application.platform == RuntimePlatform.Android || Application.platform == RuntimePlatform.IPhonePlayer)
           {
           HZInterstitialAd.fetch( "Slots" );
           }
           
        
        }
        
        
}


public void Update () {
        
      // The loss threshold falls as lines rise. With 20 lines it is 25 - 20 + 5 = 10 losses, and
      // the fixed cap of 15 applies whatever the line count.
      if( loss >= 25 - machine.lines + 5 || loss >= 15 || spin >= 25 || idletime >= 60)
      if(machine.showAds)
      {
       string showthis;
       
       showthis = "null";
       
       if( loss >= 25 - machine.lines + 5 || loss >= 15)
       {
       showthis = "Slots";
       loss = 0;
       spin = 0;
       
       }
  
       if(spin >= 25)
       {
        showthis = "Slots";
        spin = 0;
       }


       if(idletime >= 60)
       {
        showthis = "Slots";
        // Set to -360 rather than 0, so the next idle trigger needs 420 more seconds.
        idletime = -360;
       }

       if(showthis != "null")
       if (Application.platform == RuntimePlatform.Android || Application.platform == RuntimePlatform.IPhonePlayer)
           {
       HZInterstitialAd.show(showthis);
       
       
       Menu.debuglog += "Show Interstitial: " + showthis;
       }


    
       if(showthis == "null")
       {
       Menu.debuglog += " Show Interstitial: NOT READY ";
       }
      }

    // Adds real seconds every frame, even when ads are off.
    idletime += 1 * Time.deltaTime;

}
}
