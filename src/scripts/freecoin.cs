/*
 * Grants 100 credits after 120 seconds or whenever credits fall below 1, then slides a notice down
 * from above the screen and back up. Update makes the grant once per cycle, OnGUI moves the banner
 * by the shared timers, and close120 resets them to start a new cycle.
 */
using UnityEngine;

[System.Serializable]
public class freecoin : MonoBehaviour
{
	public float free120;
	public float free120time;
	public bool free120show;
	public float sy;
	public float SW;
	public float SH;
	public GUISkin freeskin;

	public virtual void Start ()
	{
		SW = Screen.width;
		SH = Screen.height;
		sy = -SH / 8;
	}

	public virtual void OnGUI ()
	{
		GUI.skin = freeskin;
		GUI.skin.button.fontSize = GUI.skin.label.fontSize = GUI.skin.box.fontSize = GUI.skin.textField.fontSize = GUI.skin.textArea.fontSize = (int)(SH / 20);
		if (free120show) {
			// Slides down at 100 pixels per second until its top reaches 0, but only during the
			// first 2 seconds shown.
			if (!(sy >= 0) && !(free120time >= 2))
				sy = sy + 100 * Time.deltaTime;
			if (!(free120time < 3))
				sy = sy - 100 * Time.deltaTime;
			if (!(sy >= -SH / 8) && !(free120time < 3))
				close120 ();
			GUI.color = Color.white;
			GUI.Box (new Rect (SW / 4, sy, SW / 2, SH / 8), string.Empty);
			GUI.Box (new Rect (SW / 4, sy, SW / 2, SH / 8), string.Empty);
			GUI.Box (new Rect (SW / 4, sy, SW / 2, SH / 8), string.Empty);
			GUI.Box (new Rect (SW / 4, sy, SW / 2, SH / 8), "+100 FREE CREDITS!");
		}
	}

	public virtual void Update ()
	{
		free120 = free120 + 1 * Time.deltaTime;
		// The grant fires only once per cycle, because free120show blocks repeats until close120
		// clears it.
		if (free120 >= 120 || machine.credits < 1)
			if (!free120show) {
				free120show = true;
				machine.credits = machine.credits + 100;
				EncryptPP.saveint ("8251", "2462", machine.credits);
			}
		if (free120show)
			free120time = free120time + 1 * Time.deltaTime;
	}

	public virtual void close120 ()
	{
		free120show = false;
		sy = -SH / 8;
		free120 = 0;
		free120time = 0;
	}
}
