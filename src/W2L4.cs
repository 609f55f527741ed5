using UnityEngine;

/// <summary>
/// Sets up a 6 by 4 World2 level with two green pieces, a win space, a turn space at [0,2] and four
/// walls, enables combos, then passes "large" to InitializeBoard.
/// </summary>
public class W2L4 : World2 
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
		Pieces[4,0] = Instantiate (Resources.Load ("GreenPiece")) as GameObject;
		Pieces[5,1] = Instantiate (Resources.Load ("GreenPiece")) as GameObject;
		// The win space at [3,1] has walls beside it at [4,1] and [3,2].
		winSpace=Grid[3,1] = Instantiate (Resources.Load("WinSpace")) as GameObject;
		Grid[0,2] = Instantiate (Resources.Load("TurnSpace")) as GameObject;
		Grid[2,0] = Instantiate (Resources.Load("WallSpace")) as GameObject;
		Grid[1,1] = Instantiate (Resources.Load("WallSpace")) as GameObject;
		Grid[4,1] = Instantiate (Resources.Load("WallSpace")) as GameObject;
		Grid[3,2] = Instantiate (Resources.Load("WallSpace")) as GameObject;
		EnableCombo(true);
		InitializeBoard("large");
	}
}
