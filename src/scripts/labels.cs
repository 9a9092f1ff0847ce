/*
 * Each frame, turns this object's renderer on or off to follow machine.showlabel.
 */
using UnityEngine;

[System.Serializable]
public class lables : MonoBehaviour
{
	public virtual void Start ()
	{
	}

	public virtual void Update ()
	{
		if (machine.showlabel && !renderer.enabled)
			renderer.enabled = true;
		if (!machine.showlabel && renderer.enabled)
			renderer.enabled = false;
	}
}
