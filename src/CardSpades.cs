using UnityEngine;

public class CardSpades : MonoBehaviour {

	public void Update () {
		bool colon = true;
		
		if(machine.gamblego < 2 )
		if(collider.enabled == colon)
		collider.enabled = false;
		
		
		
		if(machine.gamblego >= 2 )	
		if(collider.enabled != colon)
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
