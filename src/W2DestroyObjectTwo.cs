/*
 * Once BaseAnim's W2hasStartedThree is set, counts seconds in destroyTime and, from destroyHere
 * onward, logs each frame and removes the object if willDestroy is set.
 */
using UnityEngine;

public class W2DestroyObjectTwo : BaseAnim 
{
	public float destroyTime;
	public float destroyHere = 10.0f;
	
	// Use this for initialization
	void Start () 
	{
		
	}
	
	public override void Update () 
	{
		base.Update ();
		
		if (W2hasStartedThree == true)
		{
			destroyTime += Time.deltaTime * 1.0f;
			
			if (destroyTime >= destroyHere)
			{
				Debug.Log("W2 Stage 2 removed");
				if (willDestroy)
				{
					RemoveSelf();	
				}
				
			}
		}
	}
}
