/*
 * Mirrors the bet-increase button. It is lit only while bet is above 1, and selecting it sends
 * changebet -1 to the Player-tagged object.
 */
using UnityEngine;

public class BetMinus : MonoBehaviour {

	public void Start () {
		
		RenderSettings.haloStrength = 0.5f;
		
	}
	
	public void Update () {
		
			if(machine.bet <= 1)
			if(light.range != 0)
			{
			light.range = 0;
			}

			if(machine.bet > 1)
			if(light.range != machine.lightrange)
			{
			light.range = machine.lightrange;
			RenderSettings.haloStrength = 0.5f;
			}
			
}
	
	public void Selected(){
	
	
	GameObject.FindWithTag("Player").SendMessage("changebet",-1);
	
	}
}
