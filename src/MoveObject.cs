/*
 * Each frame moves the object in world space by its three speeds, grows each speed until it passes
 * its max, and after fadeStop seconds may remove itself and clears hasStarted.
 */
using UnityEngine;

public class MoveObject : BaseAnim 
{
	public float fadeTime;
	public float fadeStop = 20.0f;
	public float accXSpeed;
	public float accYSpeed;
	public float accZSpeed;
	public float maxXSpeed;
	public float maxYSpeed;
	public float maxZSpeed;
	

	// Use this for initialization
	void Start () 
	{
	}

	public override void Update () 
	{
		base.Update ();
		
		if (fadeTime <= fadeStop)
		{
			fadeTime += Time.deltaTime * 1.0f;
		}
		
		// Speeds are distances per frame, not per second.
		transform.Translate(accXSpeed,accYSpeed,accZSpeed,Space.World);
		
		if (accXSpeed <= maxXSpeed)
		{
			accXSpeed += Time.deltaTime * accXSpeed;
		} 
		
		if (accYSpeed <= maxYSpeed)
		{
			accYSpeed += Time.deltaTime * accYSpeed;
		}
		
		if (accZSpeed <= maxZSpeed)
		{
			accZSpeed += Time.deltaTime * accZSpeed;
		}
		
			
		
		
		if (fadeTime >= fadeStop)
		{
			if (willDestroy)
			{
				RemoveSelf();	
			}
			
			hasStarted = false;
		}
	}
}
