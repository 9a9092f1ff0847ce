/*
 * Lights the add-line button while fewer than 25 lines are set. On selection it asks for one more
 * line only if the bet over the new line count stays below the pooled credits.
 */
using UnityEngine;

public class LineAdd : MonoBehaviour {

	public void Start () {
		
		RenderSettings.haloStrength = 0.5f;
		
	}
	
	public void Update () {
		
			if(machine.lines >= 25 )
			if(light.range != 0)
			{
			light.range = 0;
			}

			if(machine.lines < 25 )
			if(light.range != machine.lightrange)
			{
			light.range = machine.lightrange;
			RenderSettings.haloStrength = 0.5f;
			}
			
}
	
	public void Selected(){
		
	// For example, bet 2 with 9 lines and 25 credits gives 2*10 = 20 < 25, so a tenth line is
	// requested.
	if(machine.lines < 25 && machine.bet * (machine.lines+1) < machine.credits + machine.tapjoycredits)
    GameObject.FindWithTag("Player").SendMessage("changelines",1);
	
	}
}
