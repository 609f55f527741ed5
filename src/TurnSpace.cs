using UnityEngine;

/// <summary>
/// Tile that turns a piece to the next colour: red to blue, blue to green, green to red.
/// </summary>
public class TurnSpace : BaseSpace {

	public override void Start ()
	{
		base.Start();
		isTurn = true;
	}

	public override GameObject TurnPiece(GameObject pieceToChange, ref GameObject[,] listOfPieces)
	{
		GameObject newerPiece = null;
		Debug.Log ("TURNING PIECE");
		// Two-colour pieces are returned unchanged; an unknown colour logs and also returns the
		// piece as it was.
		switch (pieceToChange.GetComponent<BasePiece> ().colorID) 
		{
			case "red":
				newerPiece = Instantiate (Resources.Load("BluePiece")) as GameObject;
				break;
			
			case "blue":
				newerPiece = Instantiate (Resources.Load ("GreenPiece")) as GameObject;
				break;
			
			case "green":
				newerPiece = Instantiate (Resources.Load ("RedPiece")) as GameObject;
				break;
			
			case "bluegreen":
				return pieceToChange;
			
			case "redblue":
				return pieceToChange;
			
			case "greenred":
				return pieceToChange;
			
			default:
				Debug.Log("Error in switch/case, TurnSpace Class->TurnPiece()");
				break;
		
		}

		if(newerPiece != null) {
			// Swaps the new piece into the board in place of the old one and plays a sound for its
			// new colour.
			GameObject.Find("CurrentLevel").GetComponent<BaseLevel>().ReplacePieces(newerPiece, pieceToChange, null);
			GameObject.Find("SoundHandler").GetComponent<SoundHandler>().PlayTurn(newerPiece.GetComponent<BasePiece>().colorID);
			return newerPiece;
		}

		return pieceToChange;
	}

	public override void Update () {
		base.Update();
	}
}
