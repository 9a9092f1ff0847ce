using UnityEngine;

[System.Serializable]
public class lables : MonoBehaviour
{
	public virtual void Start ()
	{
	}

	public virtual void Update ()
	{
		var x = true;
		if (machine.showlabel && !renderer.enabled)
			renderer.enabled = true;
		if (!machine.showlabel && renderer.enabled == x)
			renderer.enabled = false;
	}
}
