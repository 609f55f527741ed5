/*
 * Builds a 5-column, 3-row board with a green piece at the left of the middle row, a wall at its
 * centre and the win space at its right end, then sets it up as a small board. Both arrays are
 * indexed [column, row].
 */
using UnityEngine;

public class W1L1 : World1 {

	public override void Start () {
		base.Start();
		
		numOfRows = 3;
		numOfColumns = 5;

		Grid = new GameObject[numOfColumns,numOfRows];
		Pieces = new GameObject[numOfColumns,numOfRows];
		Pieces[0,1] = Instantiate (Resources.Load("GreenPiece")) as GameObject;
		Grid[2,1] = Instantiate (Resources.Load("WallSpace")) as GameObject;
		this.winSpace = Grid[4,1] = Instantiate (Resources.Load("WinSpace")) as GameObject;
		
		InitializeBoard("small");
	}
}
