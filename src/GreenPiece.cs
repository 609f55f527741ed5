using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// Green piece: moves one orthogonal step; combines with blue or red when canCombo is set,
/// otherwise its collisions remove, stop or destroy it depending on the hit color.
/// </summary>
public class GreenPiece : BasePiece {
		
	public override void Start ()
	{
				// Blockers and colorID are set only after base.Start, so DoColorDependentChecks
				// below sees this piece's values rather than the base defaults.
				base.Start();
		Blockers = new string[]{"green", "redblue"};
		colorID = "green";
		DoColorDependentChecks();
	}
	
	/*Green pieces move a single space up, down, left or right.*/
	public override bool CanMove(GameObject space, GameObject[,] Grid, GameObject[,] Pieces)
	{
		if (canMove == false)
			return false;

		// Only exact distance 1 along a shared row or column passes; the piece's own square
		// (distance 0) and diagonals fall through to false.
		if (space.GetComponent<BaseSpace>().location.x == location.x) {
			if (space.GetComponent<BaseSpace>().location.y-1 == location.y || space.GetComponent<BaseSpace>().location.y+1 == location.y)
				return true;
		}
		
		if (space.GetComponent<BaseSpace>().location.y == location.y) {
			if (space.GetComponent<BaseSpace>().location.x-1 == location.x || space.GetComponent<BaseSpace>().location.x+1 == location.x)
				return true;
		}
		
		return false;
	}
	
	/*Piece gets told that another Piece is in the space it tried to move into.  Behavior for each piece is different
	For a green piece, you combo with a blue piece if you can, or you are destroyed when attacking a blue piece, and return false indicating that the piece being attempted to be moved into is still there. A red piece is combined with if you can combo; otherwise it is destroyed and this returns true indicating the green piece destroyed the red piece, and that the space will be open after the movement.  Attempting to move into a blue-green or green-red piece means you are destroyed, and return false indicating that whatever piece you just ran into is still there.
	*/
	public override bool CollidedWithPiece (GameObject hitPiece) {
		BaseLevel current_level = GameObject.Find ("CurrentLevel").GetComponent<BaseLevel>();
		// The return value means "the target square is free afterwards"; only beating a red piece
		// yields true.
		switch (hitPiece.GetComponent<BasePiece>().colorID)
		{
		case "blue": 
			if (canCombo)
			{
				// Combining returns false, so the caller does not move this piece into the square
				// as a normal capture.
				current_level.CombinePieces(this.gameObject, hitPiece);
				return false;
			}
			else
			{
				current_level.RemovePiece(this.gameObject, true);
				return false;
			}
		case "green": 
			return false;
		case "red": 
			if (canCombo)
			{
				current_level.CombinePieces(this.gameObject, hitPiece);
				return false;
			}
			// Highlights are refreshed before the red piece is removed, so they are computed while
			// it is still on the board.
			UpdateHighlights();
			current_level.RemovePiece(hitPiece, true);
			return true;
		// Running into a combined piece removes this piece with the second argument false, unlike
		// the true used when a non-combining green hits blue.
		case "bluegreen": 
			current_level.RemovePiece(this.gameObject, false);
			return false;
		case "redblue": 
			return false;
		case "greenred": 
			current_level.RemovePiece(this.gameObject, false);
			return false;
		}
		return false;
	}


	public override void UpdateHighlights()
	{
		base.UpdateHighlights();
		List<GameObject> listOfSpacesToHighlight = new List<GameObject>();
		
		// Each bound is checked before indexing, so a piece on the edge skips that neighbour
		// instead of going out of range. The grid is indexed [y, x].
		if(location.x-1 >= 0 && listOfSpaces[(int)location.y, (int)location.x-1].GetComponent<BaseSpace>().isBlock == false)
			listOfSpacesToHighlight.Add(listOfSpaces[(int)location.y, (int)location.x-1]);
		
		if((int)location.x+1 <= listOfSpaces.GetLength(1)-1 && listOfSpaces[(int)location.y, (int)location.x+1].GetComponent<BaseSpace>().isBlock == false)
			listOfSpacesToHighlight.Add(listOfSpaces[(int)location.y, (int)location.x+1]);
		
		if(location.y-1 >= 0 && listOfSpaces[(int)location.y-1, (int)location.x].GetComponent<BaseSpace>().isBlock == false)
			listOfSpacesToHighlight.Add(listOfSpaces[(int)location.y-1, (int)location.x]);
		
		if((int)location.y+1 <= listOfSpaces.GetLength(0)-1 && listOfSpaces[(int)location.y+1, (int)location.x].GetComponent<BaseSpace>().isBlock == false)
			listOfSpacesToHighlight.Add(listOfSpaces[(int)location.y+1, (int)location.x]);
		
		// Iterating over a ToArray copy lets matching spaces be removed from the list inside the
		// loop.
		foreach (GameObject spaceToCheck in listOfSpacesToHighlight.ToArray())
		{
			GameObject piece;
			for(int i = 0; i < listOfPieces.GetLength(0);i++) 
			{
				for(int j = 0; j < listOfPieces.GetLength(1);j++) 
				{
					piece = listOfPieces[i,j];
					// A space is dropped only when it holds a piece whose color is in Blockers;
					// any other occupant leaves it highlighted as a collision target.
					if(spaceToCheck != null && piece != null && spaceToCheck.GetComponent<BaseSpace>().location == piece.GetComponent<BasePiece>().location)
					{
						foreach(string blocker in Blockers)
						{
							if (piece.GetComponent<BasePiece>().colorID == blocker)
							{
								listOfSpacesToHighlight.Remove(spaceToCheck);
							}
						}
					}
				}
			}
		}
		
		foreach (GameObject spaceToCheck in listOfSpacesToHighlight.ToArray())
		{
			PlaceHighlight(spaceToCheck);
		}
	}
}
