using UnityEngine;

/// <summary>
/// Sets up a 6 by 4 World2 level with two red pieces, a win space, a turn space at [1,3] and five
/// walls, enables combos, then passes "large" to InitializeBoard.
/// </summary>
public class W2L5 : World2 
{

	// Use this for initialization
	public override void Start () 
	{
		base.Start();
		numOfRows = 4;
		numOfColumns = 6;
		Grid = new GameObject[numOfColumns,numOfRows];
		// Replaces the 8 by 6 arrays that World2.Start allocated so they match the size set just
		// above.
		Pieces = new GameObject[numOfColumns,numOfRows];
		Pieces[5,2] = Instantiate (Resources.Load ("RedPiece")) as GameObject;
		Pieces[4,3] = Instantiate (Resources.Load ("RedPiece")) as GameObject;
		// The win space sits in corner [5,0], and its only two neighbours on the board, [4,0] and
		// [5,1], are walls.
		winSpace=Grid[5,0] = Instantiate (Resources.Load("WinSpace")) as GameObject;
		Grid[1,3] = Instantiate (Resources.Load("TurnSpace")) as GameObject;
		Grid[0,0] = Instantiate (Resources.Load("WallSpace")) as GameObject;
		Grid[4,0] = Instantiate (Resources.Load("WallSpace")) as GameObject;
		Grid[5,1] = Instantiate (Resources.Load("WallSpace")) as GameObject;
		Grid[0,3] = Instantiate (Resources.Load("WallSpace")) as GameObject;
		Grid[2,3] = Instantiate (Resources.Load("WallSpace")) as GameObject;
		EnableCombo(true);
		InitializeBoard("large");
	}
}
