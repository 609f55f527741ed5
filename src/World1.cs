/*
 * Base for world-one levels: Start sets a 6-column by 4-row size and allocates empty Grid and
 * Pieces arrays indexed [column, row].
 */
using UnityEngine;

public class World1 : BaseLevel {
	// Use this for initialization
	public override void Start () 
	{
		base.Start();
		numOfRows=4;
		numOfColumns=6;
		Grid = new GameObject[numOfColumns,numOfRows];
		Pieces = new GameObject[numOfColumns,numOfRows];
	}
	
}
