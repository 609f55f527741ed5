/*
 * Builds a World1 level on the 6-column by 4-row arrays from base.Start, with a red and a blue
 * piece, a win space, three walls and a turn space, then passes "medium" to InitializeBoard.
 */
using UnityEngine;

public class W1L5 : World1 
{

	// Use this for initialization
	public override void Start () 
	{
		base.Start();
		Pieces[0,1] = Instantiate (Resources.Load ("RedPiece")) as GameObject;
		Pieces[2,0] = Instantiate (Resources.Load ("BluePiece")) as GameObject;
		// One win-space instance is stored in both winSpace and Grid.
		winSpace=Grid[2,3] = Instantiate (Resources.Load ("WinSpace")) as GameObject;
		Grid[3,0] = Instantiate (Resources.Load ("WallSpace")) as GameObject;
		Grid[3,2] = Instantiate (Resources.Load ("WallSpace")) as GameObject;
		Grid[5,3] = Instantiate (Resources.Load ("WallSpace")) as GameObject;
		Grid[4,2] = Instantiate (Resources.Load ("TurnSpace")) as GameObject;
		InitializeBoard("medium");
	}	
}
