using System;
using UnityEngine;

[Serializable]
public class PayOuts : MonoBehaviour
{
	public Texture payout;

	public Texture winner;

	public virtual void Start()
	{
	}

	public virtual void OnGUI()
	{
		// Shows the payout texture while machine.totalwin is zero or below and the winner texture
		// once it is positive; each check skips the assignment when that texture is already set.
		if (machine.totalwin <= 0 && this.renderer.material.mainTexture != this.payout)
		{
			this.renderer.material.mainTexture = this.payout;
		}
		if (machine.totalwin > 0 && this.renderer.material.mainTexture != this.winner)
		{
			this.renderer.material.mainTexture = this.winner;
		}
	}

	public virtual void Selected()
	{
		// Each call toggles CameraS.camP between the pay screen view and the main camera view.
		if (CameraS.camP != machine.payscreenV)
		{
			CameraS.camP = machine.payscreenV;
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
