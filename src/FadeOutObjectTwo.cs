/*
 * Once BaseAnim's hasStartedThree is set, fadeTime counts seconds; from fadeStart it fades alpha
 * and drifts the object, and at fadeStop it may remove itself and clears hasStarted.
 */
using UnityEngine;

public class FadeOutObjectTwo : BaseAnim 
{
	public float fadeTime;
	public float fadeStart;
	public float fadeStop = 20.0f;
	public float fadeSpeed = 0.01f;
	public float accXSpeed;
	public float accYSpeed;
	public float maxXSpeed;
	public float maxYSpeed;
	

	// Use this for initialization
	void Start () 
	{
	}

	public override void Update () 
	{
		base.Update ();

		if (hasStartedThree == true)
		{
			fadeTime += Time.deltaTime * 1.0f;
			
			if (fadeTime >= fadeStart)
			{
				
				Color origCol = renderer.material.color;
				origCol.a -= fadeSpeed * Time.deltaTime;
				renderer.material.color = origCol;	
				
				transform.Translate(accXSpeed,accYSpeed,0.0f);
				
				if (accXSpeed <= maxXSpeed)
				{
					// Each speed grows by itself times deltaTime, so growth compounds until it
					// passes its max; a speed of zero never grows.
					accXSpeed += Time.deltaTime * accXSpeed;
				} 
				
				if (accYSpeed <= maxYSpeed)
				{
					accYSpeed += Time.deltaTime * accYSpeed;
				}
				
				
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
}
