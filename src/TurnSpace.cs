/*
 * A space that recolours the piece on it. Single colours cycle red to blue, blue to green and
 * green to red: the next prefab is instantiated, swapped into the current level through
 * ReplacePieces, and a turn sound plays for the new colour. Two-colour pieces and unknown IDs come
 * back unchanged, and unknown IDs are also logged.
 */
using UnityEngine;

public class TurnSpace : BaseSpace {

	public override void Start ()
	{
		base.Start();
		isTurn = true;
	}

	public override GameObject TurnPiece(GameObject pieceToChange, ref GameObject[,] listOfPieces)
	{
		GameObject newPiece = null;
		Debug.Log ("TURNING PIECE");
		switch (pieceToChange.GetComponent<BasePiece> ().colorID) 
		{
			case "red":
				newPiece = Instantiate (Resources.Load("BluePiece")) as GameObject;
				break;
			
			case "blue":
				newPiece = Instantiate (Resources.Load ("GreenPiece")) as GameObject;
				break;
			
			case "green":
				newPiece = Instantiate (Resources.Load ("RedPiece")) as GameObject;
				break;
			
			// Combined colours get no replacement and no sound.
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

		if(newPiece != null) {
			GameObject.Find("CurrentLevel").GetComponent<BaseLevel>().ReplacePieces(newPiece, pieceToChange, null);
			GameObject.Find("SoundHandler").GetComponent<SoundHandler>().PlayTurn(newPiece.GetComponent<BasePiece>().colorID);
			return newPiece;
		}

		return pieceToChange;
	}

	public override void Update () {
		base.Update();
	}
}
