/*
 * Defines a piece that moves one square diagonally. CanMove accepts any of the four diagonal
 * neighbours. UpdateHighlights marks those inside the grid that are not blocks and not held by a
 * blue or greenred piece. CollidedWithPiece settles a landing by the hit piece's colorID: it
 * combines the pair, removes the hit piece or removes this one.
 */
using UnityEngine;
using System.Collections.Generic;

public class BluePiece : BasePiece {

	public override void Start()
	{
        base.Start();
		
		// CollidedWithPiece answers these two colors with no action, so squares they stand on are
		// left unhighlighted.
		Blockers =  new string[] { "blue", "greenred"};
		
		colorID = "blue";
		
		DoColorDependentChecks();
       //---------------------------
	}
	
	/// <summary>
	/// From (2, 2), the accepted targets are (1, 1), (3, 1), (1, 3) and (3, 3); every other space,
	/// including the current one, returns false.
	/// </summary>
	public override bool CanMove (GameObject space, GameObject[,] Grid, GameObject[,] Pieces)
	{
		if (!canMove) 
		{
			return false;
		}
		
		//This piece has traditional diagonal movement
		if (space.GetComponent<BaseSpace>().location.x == location.x - 1 && space.GetComponent<BaseSpace>().location.y == location.y - 1)
		{
			return true;
		}
		
		if (space.GetComponent<BaseSpace>().location.x == location.x + 1 && space.GetComponent<BaseSpace>().location.y == location.y - 1)
		{
			return true;
		}
		
		if (space.GetComponent<BaseSpace>().location.x == location.x - 1 && space.GetComponent<BaseSpace>().location.y == location.y + 1)
		{
			return true;
		}
		
		if (space.GetComponent<BaseSpace>().location.x == location.x + 1 && space.GetComponent<BaseSpace>().location.y == location.y + 1)
		{
			return true;
		}
		
		return false;
		
	}
	
	/// <summary>
	/// Returns true only when the hit piece is removed, which happens with green and no canCombo.
	/// When this piece removes itself (red without canCombo, bluegreen or redblue), it returns
	/// false.
	/// </summary>
	public override bool CollidedWithPiece (GameObject hitPiece)
	{
		// Get the current level
		BaseLevel LevelBase = GameObject.Find("CurrentLevel").GetComponent<BaseLevel>();
		
		switch (hitPiece.GetComponent<BasePiece>().colorID)
		{
		case "blue":  
		 return false;

		case "green":
		  
		  // With canCombo set, both green and red pass the pair to CombinePieces and return false;
		  // canCombo is not assigned in this class.
		  if (canCombo)
		  {
			  LevelBase.CombinePieces(this.gameObject, hitPiece);
			  return false;
		  }
		  else
		  {
			  UpdateHighlights();
			  LevelBase.RemovePiece(hitPiece, true);
			  return true;
		  }
		  
		  
		 
		//------
		case "red":					
		  if (canCombo)
		  {
			  LevelBase.CombinePieces(this.gameObject, hitPiece);
			  return false;
		  }
		  else  // If we can't combo, we wanna kill ourselves
		  {
			  LevelBase.RemovePiece(this.gameObject, true);
			  return false;
		  }
		
		case "bluegreen":
		   LevelBase.RemovePiece(this.gameObject);
		   return false;
		
		case "redblue":
		   LevelBase.RemovePiece(this.gameObject);
		   return false;
		
		case "greenred":
		   return false;
		
		default:
		   return false;
		}
		
	}
	
	public override void UpdateHighlights ()
	{
		base.UpdateHighlights();
		
		List<GameObject> spaces = new List<GameObject>();
		
		// listOfSpaces is [y, x], so each diagonal is checked against GetLength(0) for y and
		// GetLength(1) for x before indexing; this keeps edge pieces in range.
		if (location.x - 1 >= 0 && location.y - 1 >= 0)
		{	
			if (!listOfSpaces[(int)location.y - 1, (int)location.x - 1].GetComponent<BaseSpace>().isBlock)
			 spaces.Add(listOfSpaces[(int) location.y - 1, (int) location.x - 1]);
		}
		
		if (location.x + 1 <= listOfSpaces.GetLength(1) - 1 &&  location.y - 1 >= 0)
		{
			if (!listOfSpaces[(int) location.y - 1, (int) location.x + 1].GetComponent<BaseSpace>().isBlock)
			 spaces.Add(listOfSpaces[(int) location.y - 1, (int) location.x + 1]);
		}
		
		if (location.x - 1 >= 0 &&  location.y + 1 <= listOfSpaces.GetLength(0) - 1)
		{
			if (!listOfSpaces[(int) location.y + 1, (int) location.x - 1].GetComponent<BaseSpace>().isBlock)
			 spaces.Add(listOfSpaces[(int) location.y + 1, (int) location.x - 1]);
		}
		
		if (location.x + 1 <= listOfSpaces.GetLength(1) - 1 &&  location.y + 1 <= listOfSpaces.GetLength(0) - 1)
		{
			if (!listOfSpaces[(int) location.y + 1, (int) location.x + 1].GetComponent<BaseSpace>().isBlock)
			 spaces.Add(listOfSpaces[(int) location.y + 1, (int) location.x + 1]);
		}
		
		// Iterate through to remove those with pieces on them
		foreach (GameObject space in spaces.ToArray())
		{
			// A copy of spaces is iterated, so Remove is allowed inside the loop. A space is
			// dropped only when the piece on it has a colorID listed in Blockers.
			foreach (GameObject piece in listOfPieces)
		    {
				if (space != null  && piece != null)
				{
			        if (space.GetComponent<BaseSpace>().location == piece.GetComponent<BasePiece>().location)
			        {
				        foreach (string pieceColor in Blockers)
				        {
				          if (piece.GetComponent<BasePiece>().colorID == pieceColor)
				          {
							  
					          spaces.Remove(space);
				            }
				        }
			          }
				}
		    }
        }
		
		// Enable the highlights for the current space
		foreach (GameObject highlight in spaces.ToArray())
		{  
		  PlaceHighlight(highlight);
		}
		
		
		
	}
}
