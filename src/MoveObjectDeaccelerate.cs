/*
 * Each frame moves, spins and rescales the object. Its speeds decay toward zero, alpha falls by
 * fadeSpeed per second after fadeStart seconds, and the x/y scale shrinks faster and faster. Once
 * fadeStop seconds have passed, the object is removed if willDestroy is set.
 */
using UnityEngine;

public class MoveObjectDeaccelerate : BaseAnim 
{
	public float fadeTime;
	public float accXSpeed;
	public float accYSpeed;
	public float rotation;
	public float fadeStart = 1f;
	public float fadeSpeed = 0.35f;
	public float fadeStop=7.0f;
	public float scaleAmount = 1f;
	public float scaleSpeed = -0.001f;

	void Start()
	{
		
	}
	
	public override void Update()
	{
		base.Update ();
		
		transform.Translate(accXSpeed, accYSpeed, 0);
		if(accXSpeed>=0)
		{
			// Multiplies the speed by 1 - deltaTime, so 0.2 becomes 0.196 at 0.02 s; movement is
			// per frame, not per second.
			accXSpeed-=Time.deltaTime*accXSpeed;
		}
		if(accYSpeed>=0)
		{
			accYSpeed-=Time.deltaTime*accYSpeed;
		}
		if(fadeTime<=fadeStop)
		{
			fadeTime+=Time.deltaTime*1.0f;
		}
		if(fadeTime>=fadeStart)
		{
			Color tempColor = renderer.material.color;
			tempColor.a-=fadeSpeed*Time.deltaTime;
			renderer.material.color=tempColor;
		}
		
		transform.Rotate(0,0,rotation);
		scaleAmount+=scaleSpeed;
		// Grows scaleSpeed by a factor of 1 + deltaTime, so -0.001 becomes -0.00102 at 0.02 s and
		// the shrinking speeds up.
		scaleSpeed+=Time.deltaTime*scaleSpeed;
		transform.localScale = new Vector3(scaleAmount,scaleAmount,1);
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
