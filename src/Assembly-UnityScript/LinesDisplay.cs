/*
 * Writes machine.lines into this object's green TextMesh every frame, and hides the renderer while
 * machine.gamblego is above 1 and shows it below 2, as the other reel-screen labels do.
 */
using System;
using Boo.Lang.Runtime;
using UnityEngine;

[Serializable]
public class LinesDisplay : MonoBehaviour
{
	public virtual void Start()
	{
		this.GetComponent<TextMesh>().renderer.material.color = Color.green;
	}

	public virtual void Update()
	{
		this.GetComponent<TextMesh>().text = RuntimeServices.op_Addition("Lines ", machine.lines);
		if (machine.gamblego > 1 && this.renderer.enabled)
		{
			this.renderer.enabled = false;
		}
		if (machine.gamblego < 2 && !this.renderer.enabled)
		{
			this.renderer.enabled = true;
		}
	}

	public virtual void Main()
	{
	}
}
