/*
 * Lights the spin button while no spin runs and pooled credits cover totalbet. On selection it
 * either starts a spin or, when credits fall short, asks the Player object to prompt for credits.
 */
using UnityEngine;

public class Spin : MonoBehaviour {

	public void Start () {
		
		RenderSettings.haloStrength = 0.5f;
		
	}

	public void Update () {
		// Credits and tapjoycredits are pooled for every affordability check in this button.
		if(machine.isSpinning || machine.credits + machine.tapjoycredits < machine.totalbet)
		if(light.range != 0)
		{
		light.range = 0;
		}
		
		if(machine.credits + machine.tapjoycredits >= machine.totalbet && !machine.isSpinning)
		if(light.range != machine.lightrange*1)
		{
		light.range = machine.lightrange*1;
		RenderSettings.haloStrength = 0.5f;
		}
			
}
	
	public void Selected(){
	
	// A shortfall sends promptcredits, while a press during a spin that credits could cover sends
	// nothing.
	if(machine.credits + machine.tapjoycredits >= machine.totalbet && !machine.isSpinning)
	GameObject.FindWithTag("Player").SendMessage("SpinSet");
	
	else
	
	if(machine.credits + machine.tapjoycredits < machine.totalbet)
	GameObject.FindWithTag("Player").SendMessage("promptcredits");
	
	}
	
}
