/*
 * Banks the pending win. Selecting adds totalwin to credits and lifetime wins, ends the gamble
 * stage, moves the camera and saves credits.
 */
using UnityEngine;

public class CashOut : MonoBehaviour {

public AudioClip beep;

	public void Update () {
		
		
		if(machine.gamblego < 2 )
		if(collider.enabled)
		collider.enabled = false;
		
		
		
		if(machine.gamblego >= 2 )	
		if(!collider.enabled)
		collider.enabled = true;
	
	}
	
		public void Selected(){
		
		if(machine.soundfx)
		audio.PlayOneShot(beep);
		
		CameraS.camP = machine.maincamV;
	
		machine.credits += machine.totalwin;
		machine.lifewinsCredits += machine.totalwin;
		machine.gamblego = 0;
		
		// Saved through the two-key scheme, so loading can check both copies against each other.
		EncryptPP.saveint("8251" , "2462" , machine.credits);
	}
}
