/*
 * Lays out a World1 level on a 7 by 4 board with green, blue and red pieces, a win space, a turn
 * space and seven walls, then passes "large" to InitializeBoard.
 */
using UnityEngine;

public class W1L6 : World1 
{

	// Use this for initialization
	public override void Start () 
	{
		base.Start();
		numOfRows = 4;
		numOfColumns = 7;
		// Replaces the 6 by 4 arrays that World1.Start allocated; both are indexed [column, row],
		// so every placement below must come after this.
		Grid = new GameObject[numOfColumns,numOfRows];
		Pieces = new GameObject[numOfColumns,numOfRows];
		Pieces[6,0] = Instantiate (Resources.Load("GreenPiece")) as GameObject;
		Pieces[0,2] = Instantiate (Resources.Load("BluePiece")) as GameObject;
		Pieces[3,0] = Instantiate (Resources.Load("RedPiece")) as GameObject;
		// The win space at [1,1] has walls on all four sides, at [1,0], [0,1], [2,1] and [1,2].
		winSpace=Grid[1,1] = Instantiate (Resources.Load("WinSpace")) as GameObject;
		Grid[5,1] = Instantiate (Resources.Load("TurnSpace")) as GameObject;
		Grid[1,0] = Instantiate (Resources.Load("WallSpace")) as GameObject;
		Grid[0,1] = Instantiate (Resources.Load("WallSpace")) as GameObject;
		Grid[2,1] = Instantiate (Resources.Load("WallSpace")) as GameObject;
		Grid[1,2] = Instantiate (Resources.Load("WallSpace")) as GameObject;
		Grid[4,0] = Instantiate (Resources.Load("WallSpace")) as GameObject;
		Grid[6,1] = Instantiate (Resources.Load("WallSpace")) as GameObject;
		Grid[5,3] = Instantiate (Resources.Load("WallSpace")) as GameObject;
		InitializeBoard("large");
	}
}
