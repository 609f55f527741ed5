/*
 * Starts counting seconds once EndLevelFive raises hasStartedFive; from destroyHere (default 10)
 * onward it logs each frame and removes the object if willDestroy is set.
 */
using UnityEngine;

public class DestroyObjectFour : BaseAnim 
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
		
		if (hasStartedFive)
		{
			destroyTime += Time.deltaTime*1.0f;
			if(destroyTime>=destroyHere)
			{
				Debug.Log("Stage 4 removed");
				if(willDestroy)
				{
					RemoveSelf();
				}
			}
		}
		
	}
}
