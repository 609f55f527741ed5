using UnityEngine;

/// <summary>
/// Sets up a 6 by 4 World2 level with a blue and a green piece, a win space and four walls, enables
/// combos, then passes "medium" to InitializeBoard.
/// </summary>
public class W2L2 : World2 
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
		// Blue starts in the win space's column, two rows from it.
		Pieces[4,1] = Instantiate (Resources.Load ("BluePiece")) as GameObject;
		Pieces[0,2] = Instantiate (Resources.Load ("GreenPiece")) as GameObject;
		winSpace=Grid[4,3] = Instantiate (Resources.Load("WinSpace")) as GameObject;
		Grid[1,1] = Instantiate (Resources.Load("WallSpace")) as GameObject;
		Grid[0,1] = Instantiate (Resources.Load("WallSpace")) as GameObject;
		Grid[2,2] = Instantiate (Resources.Load("WallSpace")) as GameObject;
		Grid[1,3] = Instantiate (Resources.Load("WallSpace")) as GameObject;
		EnableCombo(true);
		InitializeBoard("medium");
	}
}
