/*
 * Lights the gamble button while machine.gamblego is positive and darkens it at zero. Selecting it
 * when gamblego is 1 spawns the mini game once and moves the camera to the screen view. It also
 * takes the total win back out of credits, saves credits, and sets gamblego to 2.
 */
using UnityEngine;

public class Gamble : MonoBehaviour {

public AudioClip beep;

public GameObject MiniGame;
	private GameObject mademini = null;

  public void Start () {
		RenderSettings.haloStrength = 0.5f;
	}

  public void Update () {
		
	if(machine.gamblego > 0)
	if(light.range != machine.lightrange)
	{
	light.range = machine.lightrange;
	RenderSettings.haloStrength = 0.5f;
	}
			
	if(light.range!= 0)
	if(machine.gamblego == 0 )
	light.range = 0;
			
}
	
	public void Selected(){
		
		 if(machine.gamblego == 1 )
		 {
		 
		 if(mademini == null)
		 {
 	     mademini = (GameObject)Instantiate( MiniGame, new Vector3(0,0,0), Quaternion.identity );
         mademini.transform.eulerAngles = new Vector3(0,180,0);
         }
		
		if(machine.soundfx)
		audio.PlayOneShot(beep);
		
		CameraS.camP = machine.camscreenV;
		
		machine.displaylines = false;
		machine.displaywinninglines= false;
		
		machine.credits -= machine.totalwin;
		machine.lifewinsCredits  -= machine.totalwin;
		machine.gamblecolor = 0;
		machine.gamblesuit = 0;
		machine.gamblego = 2;
		
		EncryptPP.saveint("8251" , "2462" , machine.credits);
		
		
		}
	}
}
