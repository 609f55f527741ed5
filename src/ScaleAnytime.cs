using UnityEngine;

public class ScaleAnytime : MonoBehaviour 
{
	public float scalingTimer;
	public float scalingStart = 30;
	public float scaleAmount = 1.0f;
	public float scaleSpeed = 0.001f;

	// Use this for initialization
	void Start () 
	{
	
	}
	
	// Update is called once per frame
	void Update () 
	{
		// Counts seconds from load, with no stage flag.
		scalingTimer += (1.0f * Time.deltaTime);

		if (scalingTimer >= scalingStart)
		{
			scaleAmount += scaleSpeed;

			// scaleSpeed grows each second, so the growth keeps speeding up and never stops.
			scaleSpeed += Time.deltaTime * scaleSpeed;

			// Z stays 1 because the sprite is flat.
			transform.localScale = new Vector3(scaleAmount,scaleAmount, 1.0f);
		}

		
	}
}
