/*
 * Moves the object in world space by speeds that compound until past their max, but x uses >=, so
 * a negative accXSpeed keeps growing leftward, e.g. from -0.1 until it drops below a maxXSpeed of
 * -1. At fadeStop seconds it may remove itself and clears hasStarted.
 */
using UnityEngine;

public class MoveObjectLeft : BaseAnim 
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
		
		transform.Translate(accXSpeed,accYSpeed,accZSpeed,Space.World);
		
		if (accXSpeed >= maxXSpeed)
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
