/*
 * Lights the bet-increase button only while one more bet step across all lines still costs less
 * than the pooled credits and tapjoycredits. On selection it asks the Player-tagged object to
 * raise the bet.
 */
using UnityEngine;

public class BetAdd : MonoBehaviour {

	public void Start () {
		
		RenderSettings.haloStrength = 0.5f;
		
	}
	
	public void Update () {
		
			// For example, bet 2 with 10 lines and 30 credits gives (2+1)*10 = 30 >= 30, so the
			// button goes dark.
			if((machine.bet + 1) * machine.lines >= machine.credits + machine.tapjoycredits)
			if(light.range != 0)
			{
			light.range = 0;
			}

			if((machine.bet + 1) * machine.lines < machine.credits + machine.tapjoycredits)
			if(light.range != machine.lightrange)
			{
			light.range = machine.lightrange;
			RenderSettings.haloStrength = 0.5f;
			}
			
}
	
	public void Selected(){
	
	if((machine.bet + 1) * machine.lines < machine.credits + machine.tapjoycredits)
	GameObject.FindWithTag("Player").SendMessage("changebet",1);
	
	}
}
