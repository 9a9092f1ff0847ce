/*
 * Shows, on this quad, the symbol texture for slot ID of machine.topreel, drawn unlit, and hides
 * it while machine.gamblego is above 1.
 */
using System;
using Boo.Lang.Runtime;
using UnityEngine;

[Serializable]
public class reelT : MonoBehaviour
{
	public int ID;

	public virtual void Start()
	{
		this.renderer.material.shader = Shader.Find("Unlit/Texture");
	}

	public virtual void Update()
	{
		float num = machine.topreel[this.ID];
		// Values from 1 to 13 map to MainScreen.mats[value - 1], so 1 shows r1. A value of 0 or 14
		// leaves the previous texture in place.
		if (!(num > 13) && !(num < 1) && this.renderer.material.mainTexture != MainScreen.mats[(int)(num - 1)])
		{
			this.renderer.material.mainTexture = MainScreen.mats[(int)(num - 1)];
		}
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
