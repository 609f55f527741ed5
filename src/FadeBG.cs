/*
 * Fades a background's material alpha: Start shows the renderer, lowers alpha by one and moves it
 * to z -19, then each frame Update raises alpha toward maxFadeOut while fadeIn is true, or lowers
 * it while false, at fadeSpeed per second.
 */
using UnityEngine;

public class FadeBG : MonoBehaviour 
{
	private float fadeTime;
	private float fadeStart;
	public bool fadeIn;
	public float fadeStop = 16000.0f;

	private float fadeSpeed = 0.3f;
	private float maxFadeOut = 0.6f;

	// Use this for initialization
	void Start () 
	{
		renderer.enabled = true;
		Color origCol = renderer.material.color;
		// Subtracting a full unit makes an opaque material (alpha 1) start fully transparent.
		origCol.a -= 1;
		renderer.material.color = origCol;

		transform.position = new Vector3(0.0f,0.0f, -19.0f);
	}

	public void Update () 
	{
		if (fadeIn == true && fadeTime <= fadeStop)
		{
			


			Color origCol = renderer.material.color;
			fadeTime += Time.deltaTime;
			if (origCol.a >= maxFadeOut) //Max fade  
			{
				origCol.a = maxFadeOut;
			}
			else
			{
				if (origCol.a < 0.0f)
				{
					origCol.a = 0.0f;
				}
				origCol.a += fadeSpeed * Time.deltaTime;
				renderer.material.color = origCol;	
				
				
			}
		}

		else if (fadeIn == false && fadeTime >= fadeStart)
		{
			Color origCol = renderer.material.color;
			fadeTime += Time.deltaTime;
			
			if (origCol.a < 0.0f)
			{
				origCol.a = 0.0f;
			}
			else
			{
				origCol.a -= fadeSpeed * Time.deltaTime;
				renderer.material.color = origCol;	
				
				
			}
			
		}
	}
}
