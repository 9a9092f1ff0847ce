using System;
using Boo.Lang.Runtime;
using UnityEngine;

[Serializable]
public class PayoutText : MonoBehaviour
{
	public virtual void Start()
	{
		((TextMesh)this.GetComponent(typeof(TextMesh))).renderer.material.color = Color.green;
	}

	public virtual void Update()
	{
		if (machine.totalwin > 0)
		{
			((TextMesh)this.GetComponent(typeof(TextMesh))).text = RuntimeServices.op_Addition("WINNER\n$", machine.totalwin);
		}
		else
		{
			((TextMesh)this.GetComponent(typeof(TextMesh))).text = string.Empty;
		}
	}

	public virtual void Main()
	{
	}
}
