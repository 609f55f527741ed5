using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// Combined green/red piece: steps 1 or 2 squares orthogonally, without checking the square in
/// between, so it can jump over a piece or block.
/// </summary>
public class GreenRedPiece : BasePiece {
	
	// Long and short movement distances
	public int moveLength = 2;
	public int shortLength = 1;
	
	
	// Use this for initialization
	public override void Start () {
				base.Start();
		// canCombo is forced on here, after base.Start has run.
		canCombo = true;
		Blockers = new string[]{"blue", "greenred" };
		colorID = "greenred";
		DoColorDependentChecks();
	}
	
	
	
	
	/*Checks if this piece is able to move and if the selected space is in the proper place based upon the values set for the movement of this piece*/
	public override bool CanMove(GameObject space, GameObject[,] Grid, GameObject[,] Pieces)
	{
		if (canMove == false)
			return false;
		//long move up/down
		if (space.GetComponent<BaseSpace>().location.x == location.x) {
			// With moveLength 2 and the piece at (3,3), (3,5) and (3,1) pass; (3,4) and (3,2) pass
			// through the short check below.
			if (space.GetComponent<BaseSpace>().location.y-moveLength == location.y || space.GetComponent<BaseSpace>().location.y+moveLength == location.y)
				return true;
		}
		
		//short move up/down
		if (space.GetComponent<BaseSpace>().location.x == location.x) {
			if (space.GetComponent<BaseSpace>().location.y-shortLength == location.y || space.GetComponent<BaseSpace>().location.y+shortLength == location.y)
				return true;
		}
		//long move left/right
		if (space.GetComponent<BaseSpace>().location.y == location.y) {
			if (space.GetComponent<BaseSpace>().location.x-moveLength == location.x || space.GetComponent<BaseSpace>().location.x+moveLength == location.x)
				return true;
		}
		
		//short move left/right
		if (space.GetComponent<BaseSpace>().location.y == location.y) {
			if (space.GetComponent<BaseSpace>().location.x-shortLength == location.x || space.GetComponent<BaseSpace>().location.x+shortLength == location.x)
				return true;
		}
		return false;
	}
	

	
	
	
	/*Piece gets told that another Piece is in the space it tried to move into.  Behavior for each piece is different
	For the greenred piece, you destroy a green or red hit piece and this returns true, indicating that the space will be open after the movement.  A blue piece stops this piece.
	You also create a green or red piece if this piece hits a bluegreen or redblue piece (remove other piece and create a new version of it in place of the last one).
	*/	
	public override bool CollidedWithPiece (GameObject hitPiece) {
		// A true return is given only for green or red targets, which are removed outright; every
		// other color leaves the square occupied.
		BaseLevel current_level = GameObject.Find ("CurrentLevel").GetComponent<BaseLevel>();
		GameObject newPiece = null;
		switch (hitPiece.GetComponent<BasePiece>().colorID)
		{
		case "blue": 
			return false;
		case "green": 
			current_level.RemovePiece(hitPiece, false);
			return true;
		case "red": 
			current_level.RemovePiece(hitPiece, false);
			return true;
		case "bluegreen": 
			// The new piece is loaded by resource name, so a prefab named "GreenPiece" must exist
			// under a Resources folder; a failed load leaves newPiece null for ReplacePieces.
			newPiece = Instantiate(Resources.Load("GreenPiece")) as GameObject;
			current_level.ReplacePieces(newPiece, hitPiece, this.gameObject);
			return false;
		case "redblue": 
			newPiece = Instantiate(Resources.Load("RedPiece")) as GameObject;
			current_level.ReplacePieces(newPiece, hitPiece, this.gameObject);
			return false;
		case "greenred": 
			return false;
		}
		return false;
	}
	
	/*Checks what spaces are blocked, unblocked based upon the rules and its location (greenred pieces move in both movement types)*/
	public override void UpdateHighlights()
	{
		base.UpdateHighlights();
		List<GameObject> listOfSpacesToHighlight = new List<GameObject>();
		
		// Eight candidates: long and short steps in four directions. Each one only checks that its
		// own target square is in range and not a block.
		if(location.x-moveLength >= 0 && listOfSpaces[(int)location.y, (int)location.x-moveLength].GetComponent<BaseSpace>().isBlock == false)
			listOfSpacesToHighlight.Add(listOfSpaces[(int)location.y, (int)location.x-moveLength]);
		
		if(location.x-shortLength >= 0 && listOfSpaces[(int)location.y, (int)location.x-shortLength].GetComponent<BaseSpace>().isBlock == false)
			listOfSpacesToHighlight.Add(listOfSpaces[(int)location.y, (int)location.x-shortLength]);
		
		if((int)location.x+moveLength <= listOfSpaces.GetLength(1)-1 && listOfSpaces[(int)location.y, (int)location.x+moveLength].GetComponent<BaseSpace>().isBlock == false)
			listOfSpacesToHighlight.Add(listOfSpaces[(int)location.y, (int)location.x+moveLength]);
		
		if((int)location.x+shortLength <= listOfSpaces.GetLength(1)-1 && listOfSpaces[(int)location.y, (int)location.x+shortLength].GetComponent<BaseSpace>().isBlock == false)
			listOfSpacesToHighlight.Add(listOfSpaces[(int)location.y, (int)location.x+shortLength]);
		
		if(location.y-moveLength >= 0 && listOfSpaces[(int)location.y-moveLength, (int)location.x].GetComponent<BaseSpace>().isBlock == false)
			listOfSpacesToHighlight.Add(listOfSpaces[(int)location.y-moveLength, (int)location.x]);
		
		if(location.y-shortLength >= 0 && listOfSpaces[(int)location.y-shortLength, (int)location.x].GetComponent<BaseSpace>().isBlock == false)
			listOfSpacesToHighlight.Add(listOfSpaces[(int)location.y-shortLength, (int)location.x]);
		
		if((int)location.y+moveLength <= listOfSpaces.GetLength(0)-1 && listOfSpaces[(int)location.y+moveLength, (int)location.x].GetComponent<BaseSpace>().isBlock == false)
			listOfSpacesToHighlight.Add(listOfSpaces[(int)location.y+moveLength, (int)location.x]);
			
		if((int)location.y+shortLength <= listOfSpaces.GetLength(0)-1 && listOfSpaces[(int)location.y+shortLength, (int)location.x].GetComponent<BaseSpace>().isBlock == false)
			listOfSpacesToHighlight.Add(listOfSpaces[(int)location.y+shortLength, (int)location.x]);
		
		
		
		
		// Same Blockers filter as the other pieces: only squares holding a blue or greenred piece
		// are dropped.
		foreach (GameObject spaceToCheck in listOfSpacesToHighlight.ToArray())
		{
			GameObject piece;
			for(int i = 0; i < listOfPieces.GetLength(0);i++) 
			{
				for(int j = 0; j < listOfPieces.GetLength(1);j++) 
				{
					piece = listOfPieces[i,j];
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
