/*
 * Starts counting seconds once EndLevelThree raises hasStartedThree; from destroyHere (default 10)
 * onward it logs each frame and removes the object if willDestroy is set.
 */
using UnityEngine;

public class DestroyObjectTwo : BaseAnim 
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
			if (hasStartedThree)
			{
				destroyTime += Time.deltaTime*1.0f;
				if(destroyTime>=destroyHere)
				{
					Debug.Log("Stage 2 removed");
					if(willDestroy)
					{
						RemoveSelf();
					}
				}
			}
	}
}
