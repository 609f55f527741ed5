/*
 * Fades an object in from hidden. Start disables the renderer and lowers the material alpha by 1.
 * Update shows the renderer while the timer is between 0.1 and 1 second, and keeps raising alpha
 * from fadeStart until the timer passes fadeStop.
 */
using UnityEngine;

public class FadeInObject : BaseAnim 
{
	public float fadeTime;
	public float fadeStart = 0.0f;
	public float fadeStop=20.0f;
	public float fadeSpeed = 0.5f;

	// Use this for initialization
	void Start () 
	{
		renderer.enabled=false;
		Color tempColor = renderer.material.color;
		tempColor.a-=1;
		renderer.material.color=tempColor;
	}
	public override void Update()
	{
		base.Update ();
			if(fadeTime>=0.1 && fadeTime <=1.0f)
			{
				renderer.enabled=true;
			}
			if(fadeTime<=fadeStop)
			{
				fadeTime+=Time.deltaTime;
				if(fadeTime>=fadeStart)
				{
					Color tempColor = renderer.material.color;
					// Alpha is reset to 1 before the step is added, so with fadeSpeed 0.5 it
					// climbs from 0 to about 1 in two seconds and then stays one step above 1.
					if(tempColor.a>=1.001)
					{
						tempColor.a=1.0f;
					}
					tempColor.a+=fadeSpeed*Time.deltaTime;
					renderer.material.color=tempColor;
				}
			}
	}
}
