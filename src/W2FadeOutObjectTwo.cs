/*
 * After BaseAnim's W2hasStartedThree is set, fades alpha from fadeStart seconds and removes the
 * object at fadeStop if willDestroy is set.
 */
using UnityEngine;

public class W2FadeOutObjectTwo : BaseAnim
{
	public float fadeTime;
	public float fadeStart;
	public float fadeStop = 20.0f;
	public float fadeSpeed = 0.5f;
	
	
	// Use this for initialization
	void Start () 
	{
		
	}
	
	public override void Update () 
	{
		base.Update ();
		
		if (W2hasStartedThree == true)
		{
			fadeTime += Time.deltaTime * 1.0f;
			
			if (fadeTime >= fadeStart)
			{
				
				Color origCol = renderer.material.color;
				// At the default 0.5, alpha 1 reaches zero two seconds after fadeStart.
				origCol.a -= fadeSpeed * Time.deltaTime;
				renderer.material.color = origCol;	
				
				
			}
			
			if (fadeTime >= fadeStop)
			{
				if (willDestroy)
				{
					RemoveSelf();	
				}
				
			}
		}
	}
}
