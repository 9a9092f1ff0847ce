/*
 * Gamble card for choice 3, clickable only while gamblego is at least 2. Picking it records the
 * choice, sets gamblego to 3 and flips.
 */
using UnityEngine;

public class CardSpades : MonoBehaviour {

	public void Update () {
		
		if(machine.gamblego < 2 )
		if(collider.enabled)
		collider.enabled = false;
		
		
		
		if(machine.gamblego >= 2 )	
		if(!collider.enabled)
		collider.enabled = true;
	
	}
	
		public void Selected(){
		
		if(machine.gamblego >= 2){
		GameObject.FindWithTag("Player").SendMessage("CardFlip");
		machine.gamblepick = 3;
		machine.gamblego = 3;
		}
	
	}
}
