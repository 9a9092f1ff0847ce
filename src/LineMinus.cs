/*
 * Darkens the button when lines is 1 and lights it above 1. Selecting it always sends changelines
 * with -1 to the Player-tagged object.
 */
using UnityEngine;

public class LineMinus : MonoBehaviour {

	public void Start () {
		
		RenderSettings.haloStrength = 0.5f;
		
	}
	
	public void Update () {
		
			if(machine.lines == 1)
			if(light.range != 0)
			{
			light.range = 0;
			}

			if(machine.lines > 1)
			if(light.range != machine.lightrange)
			{
			light.range = machine.lightrange;
			RenderSettings.haloStrength = 0.5f;
			}
			
}
	
	public void Selected(){
	
	
	GameObject.FindWithTag("Player").SendMessage("changelines",-1);
	
	}
}
