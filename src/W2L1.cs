/*
 * Sets up a 6 by 4 World2 level with a red and a green piece, a win space and four walls, enables
 * combos, then passes "medium" to InitializeBoard.
 */
using UnityEngine;

public class W2L1 : World2 
{

	// Use this for initialization
	public override void Start () 
	{
		base.Start();
		numOfRows = 4;
		numOfColumns = 6;
		// Replaces the 8 by 6 arrays that World2.Start allocated so they match the size set just
		// above.
		Grid = new GameObject[numOfColumns,numOfRows];
		Pieces = new GameObject[numOfColumns,numOfRows];
		Pieces[1,1] = Instantiate (Resources.Load ("RedPiece")) as GameObject;
		Pieces[2,3] = Instantiate (Resources.Load ("GreenPiece")) as GameObject;
		// All four neighbours of the win space at [4,1] are walls.
		winSpace=Grid[4,1] = Instantiate (Resources.Load("WinSpace")) as GameObject;
		Grid[4,0] = Instantiate (Resources.Load("WallSpace")) as GameObject;
		Grid[3,1] = Instantiate (Resources.Load("WallSpace")) as GameObject;
		Grid[5,1] = Instantiate (Resources.Load("WallSpace")) as GameObject;
		Grid[4,2] = Instantiate (Resources.Load("WallSpace")) as GameObject;
		EnableCombo(true);
		InitializeBoard("medium");
	}
}
