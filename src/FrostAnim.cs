using UnityEngine;

public class FrostAnim : BaseAnim 
{
	// Use this for initialization
	void Start () 
	{
	
	}

	public override void Update () 
	{

		// The base update must run first so the stage flags are current.
		base.Update ();

		if (hasStarted == true) 
		{
		}
		
	}
}
