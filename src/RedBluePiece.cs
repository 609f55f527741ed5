using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// Combined red/blue piece: moves 1 or 2 squares diagonally, jumping over whatever lies between.
/// </summary>
public class RedBluePiece : BasePiece {
	
	// Long and short diagonal movement distances
	public int moveLength = 2;
	public int shortLength = 1;
	
	
	// Use this for initialization
	public override void Start () {
				base.Start();
		canCombo = true;
		Blockers = new string[]{"green", "redblue"};
		colorID = "redblue";
		DoColorDependentChecks();
	}
	
	
	
	
	/*Checks that the selected space lies on one of the diagonals at the long or short movement distance of this piece.*/
	
	public override bool CanMove(GameObject space, GameObject[,] Grid, GameObject[,] Pieces)
	{
		if (canMove == false)
			return false;
		
		// 2 spaces diagonal away
		if (space.GetComponent<BaseSpace>().location.x == location.x-moveLength && space.GetComponent<BaseSpace>().location.y == location.y-moveLength)
			return true;
		// 1 space diagonal away

		if (space.GetComponent<BaseSpace>().location.x == location.x-moveLength+shortLength && space.GetComponent<BaseSpace>().location.y == location.y-moveLength+shortLength)
			return true;
		
		// 2 spaces diagonal away
		if (space.GetComponent<BaseSpace>().location.x == location.x+moveLength && space.GetComponent<BaseSpace>().location.y == location.y-moveLength)
			return true;
		
		// 1 space diagonal away
		if (space.GetComponent<BaseSpace>().location.x == location.x+moveLength-shortLength && space.GetComponent<BaseSpace>().location.y == location.y-moveLength+shortLength)
			return true;
		
		// 2 spaces diagonal away
		if (space.GetComponent<BaseSpace>().location.x == location.x-moveLength && space.GetComponent<BaseSpace>().location.y == location.y+moveLength)
			return true;
		
		// 1 space diagonal away		
		if (space.GetComponent<BaseSpace>().location.x == location.x-moveLength+shortLength && space.GetComponent<BaseSpace>().location.y == location.y+moveLength-shortLength)
			return true;
		
		// 2 spaces diagonal away
		if (space.GetComponent<BaseSpace>().location.x == location.x+moveLength && space.GetComponent<BaseSpace>().location.y == location.y+moveLength)
			return true;
		
		// 1 space diagonal away
		if (space.GetComponent<BaseSpace>().location.x == location.x+moveLength-shortLength && space.GetComponent<BaseSpace>().location.y == location.y+moveLength-shortLength)
			return true;
		return false;
	}
	


	/*Piece gets told that another Piece is in the space it tried to move into.  
	Behavior for each piece is different
	For a redblue piece:
		blue: destroys the blue piece, returns true
		green: stop, return false
		red: destroys the red piece, returns true
		bluegreen: replace with a blue piece and return false
		redblue: stop, return false
		greenred: replace with a red piece and return false
	*/	
	public override bool CollidedWithPiece (GameObject hitPiece) {
		// Blue and red targets are removed and return true. Combined targets are either swapped
		// for a single-color piece or stop the move.
		BaseLevel current_level = GameObject.Find ("CurrentLevel").GetComponent<BaseLevel>();
		GameObject newPiece = null;
		switch (hitPiece.GetComponent<BasePiece>().colorID)
		{
			
			
		case "blue": 
			current_level.RemovePiece(hitPiece, false);
			return true;
		case "green": 
			return false;
		case "red": 
			current_level.RemovePiece(hitPiece, false);
			return true;
		case "bluegreen": 
			// The bluegreen piece is replaced by a blue piece; ReplacePieces receives the new
			// piece, the piece that was hit, and this mover.
			newPiece = Instantiate(Resources.Load("BluePiece")) as GameObject;
			current_level.ReplacePieces(newPiece, hitPiece, this.gameObject);
			return false;
		case "redblue": 
			return false;
		case "greenred": 
			newPiece = Instantiate(Resources.Load("RedPiece")) as GameObject;
			current_level.ReplacePieces(newPiece, hitPiece, this.gameObject);
			return false;
			
		}
		return false;
	}
		
	/*Checks what spaces are blocked, unblocked based upon the rules and its location (redblue pieces move diagonally)*/
	public override void UpdateHighlights()
	{
		base.UpdateHighlights();
		List<GameObject> listOfSpacesToHighlight = new List<GameObject>();
		
		// Both coordinates are bounds-checked before the [y, x] lookup, since a diagonal can leave
		// the grid on either axis.
		if(location.x-moveLength >= 0 && location.y-moveLength >= 0 && listOfSpaces[(int)(location.y-moveLength), (int)(location.x-moveLength)].GetComponent<BaseSpace>().isBlock == false)
			listOfSpacesToHighlight.Add(listOfSpaces[(int)(location.y-moveLength), (int)(location.x-moveLength)]);
		
		if(location.x - shortLength >= 0 && location.y - shortLength >= 0 && listOfSpaces[(int)(location.y - shortLength), (int)(location.x - shortLength)].GetComponent<BaseSpace>().isBlock == false)
			listOfSpacesToHighlight.Add(listOfSpaces[(int)(location.y - shortLength), (int)(location.x - shortLength)]);
		
		if((int)location.x+moveLength <= listOfSpaces.GetLength(1)-1 && (int)location.y - moveLength >= 0 && listOfSpaces[(int)(location.y - moveLength), (int)(location.x+moveLength)].GetComponent<BaseSpace>().isBlock == false)
			listOfSpacesToHighlight.Add(listOfSpaces[(int)(location.y - moveLength), (int)(location.x+moveLength)]);
		
		if((int)location.x+shortLength <= listOfSpaces.GetLength(1)-1 && (int)location.y - shortLength >= 0 && listOfSpaces[(int)(location.y - shortLength), (int)(location.x+shortLength)].GetComponent<BaseSpace>().isBlock == false)
			listOfSpacesToHighlight.Add(listOfSpaces[(int)(location.y - shortLength), (int)(location.x+shortLength)]);
		
		if(location.x-moveLength >= 0 && location.y +moveLength <= listOfSpaces.GetLength(0)-1 && listOfSpaces[(int)(location.y+moveLength), (int)(location.x-moveLength)].GetComponent<BaseSpace>().isBlock == false)
			listOfSpacesToHighlight.Add(listOfSpaces[(int)(location.y+moveLength), (int)(location.x-moveLength)]);
	
		if(location.x - shortLength >= 0 && location.y + shortLength <= listOfSpaces.GetLength(0)-1 && listOfSpaces[(int)(location.y + shortLength), (int)(location.x - shortLength)].GetComponent<BaseSpace>().isBlock == false)
			listOfSpacesToHighlight.Add(listOfSpaces[(int)(location.y + shortLength), (int)(location.x - shortLength)]);
		
		if((int)location.x+moveLength <= listOfSpaces.GetLength(1)-1 && (int)location.y + moveLength <= listOfSpaces.GetLength(0)-1 && listOfSpaces[(int)(location.y + moveLength), (int)(location.x+moveLength)].GetComponent<BaseSpace>().isBlock == false)
			listOfSpacesToHighlight.Add(listOfSpaces[(int)(location.y + moveLength), (int)(location.x+moveLength)]);
		
		if((int)location.x+shortLength <= listOfSpaces.GetLength(1)-1 && (int)location.y + shortLength <= listOfSpaces.GetLength(0)-1 && listOfSpaces[(int)(location.y + shortLength), (int)(location.x+shortLength)].GetComponent<BaseSpace>().isBlock == false)
			listOfSpacesToHighlight.Add(listOfSpaces[(int)(location.y + shortLength), (int)(location.x+shortLength)]);
		
		
		
		
		// Removal during the scan is safe because the loop runs over a snapshot array.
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
