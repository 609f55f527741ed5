/*
 * Base for world-two levels: Start sets an 8-column by 6-row size and allocates empty Grid and
 * Pieces arrays, which the derived levels reallocate.
 */
using UnityEngine;

public class World2 : BaseLevel 
{

	// Use this for initialization
	public override void Start () 
	{
		base.Start();
		numOfRows=6;
		numOfColumns=8;
		Grid = new GameObject[numOfColumns,numOfRows];
		Pieces = new GameObject[numOfColumns,numOfRows];
	}
	
}
