/*
 * Places a red piece and a green piece, the win space at [2,0] with walls next to it at [1,0],
 * [3,0] and [2,1], and a TurnSpace at [4,0], then sets up a medium board. It allocates neither
 * Grid nor Pieces, so both must hold at least 5 columns and 4 rows after base.Start.
 */
using UnityEngine;

public class W1L4 : World1 {

	public override void Start () {
		base.Start();
		
		Pieces[1,3] = Instantiate (Resources.Load("RedPiece")) as GameObject;
		Pieces[3,2] = Instantiate (Resources.Load("GreenPiece")) as GameObject;
		this.winSpace = Grid[2,0] = Instantiate (Resources.Load("WinSpace")) as GameObject;
		Grid[1,0] = Instantiate (Resources.Load("WallSpace")) as GameObject;
		Grid[3,0] = Instantiate (Resources.Load("WallSpace")) as GameObject;
		Grid[2,1] = Instantiate (Resources.Load("WallSpace")) as GameObject;
		Grid[4,0] = Instantiate (Resources.Load("TurnSpace")) as GameObject;
		
		InitializeBoard("medium");
	}
}
