/*
 * Shows machine.totalwin in black, the reverse of the other labels: it is visible only while
 * machine.gamblego is 2 or more and hidden below 2.
 */
using System;
using Boo.Lang.Runtime;
using UnityEngine;

[Serializable]
public class TotalWins : MonoBehaviour
{
	public virtual void Start()
	{
		this.GetComponent<TextMesh>().renderer.material.color = Color.black;
	}

	public virtual void Update()
	{
		this.GetComponent<TextMesh>().text = RuntimeServices.op_Addition("Total Winnings: ", machine.totalwin);
		if (machine.gamblego < 2 && this.renderer.enabled)
		{
			this.renderer.enabled = false;
		}
		if (machine.gamblego >= 2 && !this.renderer.enabled)
		{
			this.renderer.enabled = true;
		}
	}

	public virtual void Main()
	{
	}
}
