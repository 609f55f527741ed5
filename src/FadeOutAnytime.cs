/*
 * Lowers the material alpha by fadeSpeed per second from fadeStart onward, with no stage gate. The
 * timer stops advancing just past fadeStop, and from then on each frame removes the object if
 * willDestroy is set.
 */
using UnityEngine;

public class FadeOutAnytime : BaseAnim 
{
	public float fadeTime;
	public float fadeStart=0.0f;
	public float fadeStop=20.0f;
	public float fadeSpeed = 0.5f;

	// Use this for initialization
	void Start () 
	{
		
	}

	public override void Update()
	{
		base.Update ();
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
