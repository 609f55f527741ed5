/*
 * Once EndLevelFour raises hasStartedFour, fades the object out and moves it by accXSpeed,
 * accYSpeed units per frame, speeding up each axis while it is at or below its maximum. After
 * fadeStop seconds it removes the object if willDestroy is set.
 */
using UnityEngine;

public class FadeOutObjectThree : BaseAnim 
{
	public float fadeTime;
	public float fadeStart=0.0f;
	public float accXSpeed;
	public float accYSpeed;
	public float maxXSpeed;
	public float maxYSpeed;
	public float fadeStop=20.0f;
	public float fadeSpeed = 0.5f;

	
	// Use this for initialization
	void Start () 
	{
		
	}


	public override void Update()
	{
		base.Update ();
	
		if(hasStartedFour)
		{
			fadeTime+=Time.deltaTime*1.0f;		
			if(fadeTime>=fadeStart)
			{
				Color tempColor = renderer.material.color;
				tempColor.a-=fadeSpeed*Time.deltaTime;
				renderer.material.color=tempColor;
				transform.Translate(accXSpeed,accYSpeed,0);
				if(accXSpeed<=maxXSpeed)
				{
					// Multiplies the speed by 1 + deltaTime, so 0.1 becomes 0.102 at 0.02 s; a
					// zero speed stays zero.
					accXSpeed+=Time.deltaTime*accXSpeed;
				}
				if(accYSpeed<=maxYSpeed)
				{
					accYSpeed+=Time.deltaTime*accYSpeed;
				}
			}
			if(fadeTime>=fadeStop)
			{
				if(willDestroy)
				{
					RemoveSelf();
				}
				hasStarted=false;
			}
		}
	}
}
