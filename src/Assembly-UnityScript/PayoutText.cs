/*
 * Shows "WINNER" and the amount of machine.totalwin in green while it is above zero, and empty
 * text otherwise. Its visibility does not depend on machine.gamblego.
 */
using System;
using Boo.Lang.Runtime;
using UnityEngine;

[Serializable]
public class PayoutText : MonoBehaviour
{
	public virtual void Start()
	{
		this.GetComponent<TextMesh>().renderer.material.color = Color.green;
	}

	public virtual void Update()
	{
		if (machine.totalwin > 0)
		{
			this.GetComponent<TextMesh>().text = RuntimeServices.op_Addition("WINNER\n$", machine.totalwin);
		}
		else
		{
			this.GetComponent<TextMesh>().text = string.Empty;
		}
	}

	public virtual void Main()
	{
	}
}
