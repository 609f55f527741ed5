/*
 * A board space with no behaviour of its own beyond BaseSpace's Update.
 */
using UnityEngine;

public class EmptySpace : BaseSpace {
	
	public override void Start () {
	}
	
	public override void Update ()
	{
		base.Update();
	}
}
