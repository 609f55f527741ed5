/*
 * Counts seconds from the first frame with no stage gate, and from destroyHere (default 10) onward
 * logs every frame and removes the object if willDestroy is set.
 */
using UnityEngine;

public class DestroyAnytime : BaseAnim 
{
	public float destroyTime;
	public float destroyHere = 10f;
	
	// Use this for initialization
	void Start () 
	{
		
	}

	public override void Update ()
	{
		base.Update ();
		destroyTime += Time.deltaTime*1.0f;
		if(destroyTime>=destroyHere)
		{
			Debug.Log("Animation done!");
			if(willDestroy)
			{
				RemoveSelf();
			}
		}
		
	}
}
