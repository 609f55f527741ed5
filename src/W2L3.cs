using UnityEngine;

/// <summary>
/// Sets up a 6 by 4 World2 level with a red and a blue piece, a win space and five walls, enables
/// combos, then passes "medium" to InitializeBoard.
/// </summary>
public class W2L3 : World2 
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
		Pieces[4,1] = Instantiate (Resources.Load ("RedPiece")) as GameObject;
		Pieces[0,1] = Instantiate (Resources.Load ("BluePiece")) as GameObject;
		// The win space shares cell [4,1] with the red piece; Grid and Pieces are separate arrays,
		// so both are kept.
		winSpace=Grid[4,1] = Instantiate (Resources.Load("WinSpace")) as GameObject;
		Grid[2,0] = Instantiate (Resources.Load("WallSpace")) as GameObject;
		Grid[2,1] = Instantiate (Resources.Load("WallSpace")) as GameObject;
		Grid[0,3] = Instantiate (Resources.Load("WallSpace")) as GameObject;
		Grid[2,3] = Instantiate (Resources.Load("WallSpace")) as GameObject;
		Grid[5,3] = Instantiate (Resources.Load("WallSpace")) as GameObject;
		EnableCombo(true);
		InitializeBoard("medium");
	}
}
