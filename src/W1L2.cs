/*
 * Builds a 5-column, 3-row board with a blue piece at [4,2], a green piece at [2,0] and the win
 * space in corner [0,0], which has walls on both its neighbours [1,0] and [0,1], then sets it up
 * as a small board.
 */
using UnityEngine;

public class W1L2 : World1 {

	public override void Start () {
		base.Start();
		
		numOfRows = 3;
		numOfColumns = 5;

		Grid = new GameObject[numOfColumns,numOfRows];
		Pieces = new GameObject[numOfColumns,numOfRows];
		Pieces[4,2] = Instantiate (Resources.Load("BluePiece")) as GameObject;
		Pieces[2,0] = Instantiate (Resources.Load("GreenPiece")) as GameObject;
		this.winSpace = Grid[0,0] = Instantiate (Resources.Load("WinSpace")) as GameObject;
		Grid[1,0] = Instantiate (Resources.Load("WallSpace")) as GameObject;
		Grid[0,1] = Instantiate (Resources.Load("WallSpace")) as GameObject;
		
		InitializeBoard("small");
	}
}
