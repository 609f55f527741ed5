using UnityEngine;

/// <summary>
/// Sets up a 7 by 5 World2 level with four pieces, a win space, two turn spaces and ten walls,
/// enables combos, then passes "large" to InitializeBoard.
/// </summary>
public class W2L6 : World2 
{

	// Use this for initialization
	public override void Start () 
	{
		base.Start();
		numOfRows = 5;
		numOfColumns = 7;
		// Replaces the 8 by 6 arrays that World2.Start allocated so they match the size set just
		// above.
		Grid = new GameObject[numOfColumns,numOfRows];
		Pieces = new GameObject[numOfColumns,numOfRows];
		// The pieces mirror across column 3 with their colours swapped: green at [1,1] faces red
		// at [5,1], and red at [1,4] faces green at [5,4].
		Pieces[1,1] = Instantiate (Resources.Load ("GreenPiece")) as GameObject;
		Pieces[5,4] = Instantiate (Resources.Load ("GreenPiece")) as GameObject;
		Pieces[1,4] = Instantiate (Resources.Load ("RedPiece")) as GameObject;
		Pieces[5,1] = Instantiate (Resources.Load ("RedPiece")) as GameObject;
		winSpace=Grid[3,1] = Instantiate (Resources.Load("WinSpace")) as GameObject;
		// The two turn spaces sit in opposite corners, [0,4] and [6,0].
		Grid[0,4] = Instantiate (Resources.Load("TurnSpace")) as GameObject;
		Grid[6,0] = Instantiate (Resources.Load("TurnSpace")) as GameObject;
		// The ten walls also mirror across column 3, five on each side; for example, [1,0] pairs
		// with [5,0] and [2,1] with [4,1].
		Grid[1,0] = Instantiate (Resources.Load("WallSpace")) as GameObject;
		Grid[2,1] = Instantiate (Resources.Load("WallSpace")) as GameObject;
		Grid[1,2] = Instantiate (Resources.Load("WallSpace")) as GameObject;
		Grid[1,3] = Instantiate (Resources.Load("WallSpace")) as GameObject;
		Grid[2,4] = Instantiate (Resources.Load("WallSpace")) as GameObject;
		Grid[5,0] = Instantiate (Resources.Load("WallSpace")) as GameObject;
		Grid[4,1] = Instantiate (Resources.Load("WallSpace")) as GameObject;
		Grid[5,2] = Instantiate (Resources.Load("WallSpace")) as GameObject;
		Grid[5,3] = Instantiate (Resources.Load("WallSpace")) as GameObject;
		Grid[4,4] = Instantiate (Resources.Load("WallSpace")) as GameObject;
		EnableCombo(true);
		InitializeBoard("large");
	}

}
