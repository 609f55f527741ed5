/*
 * Builds a 5-column, 4-row board with one red piece at [4,0], the win space at [1,2] and walls at
 * [3,0], [0,2] and [2,3], then sets it up as a medium board. Indices are [column, row].
 */
using UnityEngine;

public class W1L3 : World1 {

	public override void Start () {
		base.Start();
		
		numOfRows = 4;
		numOfColumns = 5; 

		Grid = new GameObject[numOfColumns,numOfRows];
		Pieces = new GameObject[numOfColumns,numOfRows];
		Pieces[4,0] = Instantiate (Resources.Load("RedPiece")) as GameObject;
		this.winSpace = Grid[1,2] = Instantiate (Resources.Load("WinSpace")) as GameObject;
		Grid[3,0] = Instantiate (Resources.Load("WallSpace")) as GameObject;
		Grid[0,2] = Instantiate (Resources.Load("WallSpace")) as GameObject;
		Grid[2,3] = Instantiate (Resources.Load("WallSpace")) as GameObject;
		
		InitializeBoard("medium");
	}
}
