/*
 * Loops the coin sound for a time scaled to the payout, then stops it. It must be started as a
 * coroutine for the wait to work.
 */
using UnityEngine;
using System.Collections;

public class JackPot : MonoBehaviour {

public AudioClip coins;

public IEnumerator CoinsGo(int amount){

audio.clip = coins;
audio.loop = true;
audio.Play();

// 300 gives 3 seconds, 20 is raised to 0.5 seconds, and 2000 is capped at 8.
float delayamount = amount / 100f;

print("coins: " + delayamount);


if(delayamount < 0.5f)
delayamount = 0.5f;

if(delayamount > 8)
delayamount = 8;

yield return new WaitForSeconds(delayamount);

audio.Stop();
audio.loop = false;
}
}
