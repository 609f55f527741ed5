/*
 * Marks a space as blocking by setting isBlock after BaseSpace's Start.
 */
using UnityEngine;

public class WallSpace : BaseSpace {
	
	public override void Start () {
		base.Start();
		isBlock = true;
	}

	public override void Update ()
	{
		base.Update();
	}
}
