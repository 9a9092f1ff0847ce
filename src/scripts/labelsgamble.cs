/*
 * Shows this object's renderer only while machine.showlabel is set and machine.gamblego is above
 * zero, and hides it otherwise.
 */
using UnityEngine;

[System.Serializable]
public class lablesgamble : MonoBehaviour
{
	public virtual void Start ()
	{
	}

	public virtual void Update ()
	{
		if (machine.showlabel && machine.gamblego > 0 && !renderer.enabled)
			renderer.enabled = true;
		if (!machine.showlabel || machine.gamblego <= 0)
			if (renderer.enabled)
				renderer.enabled = false;
	}
}
