/*
 * Eases the attached transform's position toward the static target camP and its Euler angles
 * toward camR, one axis at a time, every frame. Start seeds camP from machine.maincamV. Other
 * scripts such as Gamble reassign camP later to move the camera to another view, and the next
 * Update picks up the new target. Each axis closes the same fraction of its remaining gap per
 * frame, so motion slows as it nears the target.
 */
using UnityEngine;

public class CameraS : MonoBehaviour {

/// <summary>
/// Shared static targets, so any script can redirect the camera without a reference to this
/// component.
/// </summary>
public static Vector3 camP;
public static Vector3 camR;

/// <summary>
/// Scales how fast the gap closes; the constructor sets it to 5.
/// </summary>
private int camspeed;

public CameraS(){
camspeed = 5;
}

public void Start () {
camP = machine.maincamV;
}

public void Update () {
	Vector3 pos;
	Vector3 rot;
	
	// The step is gap × deltaTime × camspeed. With x at 0, a target of 10, deltaTime 0.02 and
	// speed 5, the camera moves 1 unit, to x = 1.
	if(transform.position.x < camP.x )
	{
	pos = transform.position;
	pos.x = transform.position.x + (camP.x - transform.position.x)*Time.deltaTime*camspeed;
	transform.position = pos;
	}
	
	if(transform.position.x > camP.x)
	{
	pos = transform.position;
	pos.x = transform.position.x - (transform.position.x - camP.x)*Time.deltaTime*camspeed;
	transform.position = pos;
	}
	
	
	if(transform.position.y < camP.y )
	{
	pos = transform.position;
	pos.y = transform.position.y + (camP.y - transform.position.y)*Time.deltaTime*camspeed;
	transform.position = pos;
	}
	
	if(transform.position.y > camP.y)
	{
	pos = transform.position;
	pos.y = transform.position.y - (transform.position.y - camP.y)*Time.deltaTime*camspeed;
	transform.position = pos;
	}
	
	
	if(transform.position.z < camP.z )
	{
	pos = transform.position;
	pos.z = transform.position.z + (camP.z - transform.position.z)*Time.deltaTime*camspeed;
	transform.position = pos;
	}
	
	if(transform.position.z > camP.z)
	{
	pos = transform.position;
	pos.z = transform.position.z - (transform.position.z - camP.z)*Time.deltaTime*camspeed;
	transform.position = pos;
	}
	
	
	if(transform.eulerAngles.x < camR.x )
	{
	rot = transform.eulerAngles;
	rot.x = transform.eulerAngles.x + (camR.x - transform.eulerAngles.x)*Time.deltaTime*camspeed;
	transform.eulerAngles = rot;
	}
	
	if(transform.eulerAngles.x > camR.x)
	{
	rot = transform.eulerAngles;
	rot.x = transform.eulerAngles.x - (transform.eulerAngles.x - camR.x)*Time.deltaTime*camspeed;
	transform.eulerAngles = rot;
	}
	
	
	if(transform.eulerAngles.y < camR.y )
	{
	rot = transform.eulerAngles;
	rot.y = transform.eulerAngles.y + (camR.y - transform.eulerAngles.y)*Time.deltaTime*camspeed;
	transform.eulerAngles = rot;
	}
	
	if(transform.eulerAngles.y > camR.y)
	{
	rot = transform.eulerAngles;
	rot.y = transform.eulerAngles.y - (transform.eulerAngles.y - camR.y)*Time.deltaTime*camspeed;
	transform.eulerAngles = rot;
	}
	
	
	if(transform.eulerAngles.z < camR.z )
	{
	rot = transform.eulerAngles;
	rot.z = transform.eulerAngles.z + (camR.z - transform.eulerAngles.z)*Time.deltaTime*camspeed;
	transform.eulerAngles = rot;
	}
	
	if(transform.eulerAngles.z > camR.z)
	{
	rot = transform.eulerAngles;
	rot.z = transform.eulerAngles.z - (transform.eulerAngles.z - camR.z)*Time.deltaTime*camspeed;
	transform.eulerAngles = rot;
	}

}
}
