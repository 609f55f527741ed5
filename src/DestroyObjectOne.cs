/*
 * Starts counting seconds once EndLevelTwo raises hasStartedTwo; from destroyHere (default 10)
 * onward it logs each frame and removes the object if willDestroy is set.
 */
using UnityEngine;

public class DestroyObjectOne : BaseAnim 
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
		if (hasStartedTwo)
		{
			destroyTime += Time.deltaTime*1.0f;
			if(destroyTime>=destroyHere)
			{
				Debug.Log("Stage 1 removed");
				if(willDestroy)
				{
					RemoveSelf();
				}
			}
		}
		
	}
}
