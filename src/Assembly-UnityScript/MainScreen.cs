/*
 * Holds the thirteen symbol textures and the screen backing for the slot display. Start copies r1
 * to r13 into the static mats array in order, so symbol value n maps to mats[n - 1]. The reel
 * scripts read that array every frame, so it must be filled before their Update runs. OnGUI shows
 * this screen and its collider while machine.gamblego is below 2 and hides both otherwise.
 * Selected switches CameraS.camP between two machine camera positions.
 */
using System;
using UnityEngine;

[Serializable]
public class MainScreen : MonoBehaviour
{
	public Texture r1;

	public Texture r2;

	public Texture r3;

	public Texture r4;

	public Texture r5;

	public Texture r6;

	public Texture r7;

	public Texture r8;

	public Texture r9;

	public Texture r10;

	public Texture r11;

	public Texture r12;

	public Texture r13;

	public Texture mainback;

	/// <summary>
	/// Static so the reelT, reelM and reelB scripts can reach it without a reference; each Start
	/// call rebuilds it from this instance's fields.
	/// </summary>
	[NonSerialized]
	public static Texture[] mats;

	public Material[] reel;

	public int number;

	public virtual void Start()
	{
		MainScreen.mats = new Texture[13];
		MainScreen.mats[0] = this.r1;
		MainScreen.mats[1] = this.r2;
		MainScreen.mats[2] = this.r3;
		MainScreen.mats[3] = this.r4;
		MainScreen.mats[4] = this.r5;
		MainScreen.mats[5] = this.r6;
		MainScreen.mats[6] = this.r7;
		MainScreen.mats[7] = this.r8;
		MainScreen.mats[8] = this.r9;
		MainScreen.mats[9] = this.r10;
		MainScreen.mats[10] = this.r11;
		MainScreen.mats[11] = this.r12;
		MainScreen.mats[12] = this.r13;
		this.reel = this.renderer.materials;
	}

	public virtual void OnGUI()
	{
		if (machine.gamblego < 2)
		{
			if (!this.collider.enabled)
			{
				this.collider.enabled = true;
			}
			if (!this.renderer.enabled)
			{
				this.renderer.enabled = true;
			}
			// Reapplies mainback when something else has changed the texture, and only then, so
			// the material is not reassigned on every pass.
			if (this.renderer.material.mainTexture != this.mainback)
			{
				this.renderer.material.mainTexture = this.mainback;
			}
		}
		else
		{
			if (this.collider.enabled)
			{
				this.collider.enabled = false;
			}
			if (this.renderer.enabled)
			{
				this.renderer.enabled = false;
			}
		}
	}

	public virtual void Selected()
	{
		// Works as a toggle: any position other than camscreenV, including maincamV, moves to
		// camscreenV, and camscreenV moves back to maincamV.
		if (CameraS.camP != machine.camscreenV)
		{
			CameraS.camP = machine.camscreenV;
		}
		else
		{
			CameraS.camP = machine.maincamV;
		}
	}

	public virtual void Main()
	{
	}
}
