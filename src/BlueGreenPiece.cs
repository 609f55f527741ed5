/*
 * Defines a piece that moves in L-shaped jumps: moveLength squares along one axis and moveWidth
 * along the other. CanMove accepts a target on any of those eight offsets. UpdateHighlights marks
 * the ones that are inside the grid, are not blocks and are not held by a piece listed in
 * Blockers. CollidedWithPiece decides the outcome of landing on another piece by that piece's
 * colorID.
 */
using UnityEngine;
using System.Collections.Generic;


public class BlueGreenPiece : BasePiece {

	public int moveLength = 2;
	public int moveWidth = 1;
	
	/// <summary>
	/// canCombo, Blockers and colorID are set after base.Start(), and DoColorDependentChecks runs
	/// last, once colorID holds this piece's value.
	/// </summary>
	public override  void Start()
	{
        base.Start();
		
		canCombo = true;
		
		Blockers = new string[] { "red", "bluegreen" };
		
		colorID = "bluegreen";
		
		DoColorDependentChecks();
       //---------------------------
	}
	
	/// <summary>
	/// Compares the target's location against the eight offsets. With the defaults (length 2, width
	/// 1), a piece at (3, 3) accepts (2, 5), (4, 5), (4, 1), (2, 1), (5, 2), (5, 4), (1, 4) and (1,
	/// 2). Grid and Pieces are not read here.
	/// </summary>
	public override bool CanMove (GameObject space, GameObject[,] Grid, GameObject[,] Pieces)
	{
		if (!canMove) 
		{
			return false;
		}
		
		BaseSpace targetSpace = space.GetComponent<BaseSpace>();
		
		//This piece has non-traditional movement so we're gonna handle the movement here
		if (targetSpace.location.x == location.x - moveWidth && targetSpace.location.y == location.y + moveLength)
		{
			return true;
		}
		
		if (targetSpace.location.x == location.x + moveWidth && targetSpace.location.y == location.y + moveLength)
		{
			return true;
		}
		
		//--------------------------
		if (targetSpace.location.x == location.x + moveWidth && targetSpace.location.y == location.y - moveLength)
		{
			return true;
		}
		
		if (targetSpace.location.x == location.x - moveWidth && targetSpace.location.y == location.y - moveLength)
		{
			return true;
		}
		
		//------------------------
		if (targetSpace.location.y == location.y - moveWidth && targetSpace.location.x == location.x + moveLength)
		{
			return true;
		}
		
		if (targetSpace.location.y == location.y + moveWidth && targetSpace.location.x == location.x + moveLength)
		{
			return true;
		}
		
		//------------------
		if (targetSpace.location.y == location.y + moveWidth && targetSpace.location.x == location.x - moveLength)
		{
			return true;
		}
		
		if (targetSpace.location.y == location.y - moveWidth && targetSpace.location.x == location.x - moveLength)
		{
			return true;
		}
		
		return false;
		
	}
	
	
	/// <summary>
	/// Returns true only in the two cases that remove the hit piece, blue and green. Red and
	/// bluegreen, the same colors as Blockers, leave both pieces as they are.
	/// </summary>
	public override bool CollidedWithPiece (GameObject hitPiece)
	{
		// Get the current level
		BaseLevel LevelBase = GameObject.Find("CurrentLevel").GetComponent<BaseLevel>();
		
		GameObject newPiece = null;
		
		switch (hitPiece.GetComponent<BasePiece>().colorID)
		{
		case "blue":  					
		  //---------------
		   LevelBase.RemovePiece(hitPiece);
		   return true;
		 
		//-------
		case "green":
		   LevelBase.RemovePiece(hitPiece);
		   return true;
		 
		//------
		case "red":					
		 //-----------------
		   return false;
		
		
		case "bluegreen":
		   return false;
		
		// A redblue or greenred piece is not simply removed. A new BluePiece or GreenPiece prefab
		// is instantiated and passed to ReplacePieces together with the hit piece and this piece,
		// and the method returns false.
		case "redblue":
		
			newPiece = Instantiate(Resources.Load ("BluePiece")) as GameObject;
			LevelBase.ReplacePieces(newPiece, hitPiece, this.gameObject);
		  
		   //--------
		   return false;
		   		
		case "greenred":
		
		   newPiece  = Instantiate(Resources.Load ("GreenPiece")) as GameObject;
		   
		   LevelBase.ReplacePieces(newPiece, hitPiece, this.gameObject);
		   return false;
		  
		default:
		     return false;
		}
		
	}
	
	public override void UpdateHighlights ()
	{
		// Builds candidates from the same eight offsets as CanMove. listOfSpaces is indexed [y,
		// x], so y is checked against GetLength(0) and x against GetLength(1), and any offset past
		// an edge is skipped before indexing.
		base.UpdateHighlights();
		List<GameObject> spaces = new List<GameObject>();
		
		// In the first four checks, moveLength is taken along x and moveWidth along y.
		if (location.x - moveLength >= 0 && location.y - moveWidth >= 0)
		{	
			if (!listOfSpaces[(int)location.y - moveWidth, (int)location.x - moveLength].GetComponent<BaseSpace>().isBlock)
			 spaces.Add(listOfSpaces[(int) location.y - moveWidth, (int) location.x - moveLength]);
		}
		
		if (location.x - moveLength >= 0 &&  location.y + moveWidth <= listOfSpaces.GetLength(0) - 1)
		{
			if (!listOfSpaces[(int) location.y + moveWidth, (int) location.x - moveLength].GetComponent<BaseSpace>().isBlock)
			 spaces.Add(listOfSpaces[(int) location.y + moveWidth, (int) location.x - moveLength]);
		}
		
		if (location.x + moveLength <= listOfSpaces.GetLength(1) - 1 &&  location.y - moveWidth >= 0)
		{
			if (!listOfSpaces[(int) location.y - moveWidth, (int) location.x + moveLength].GetComponent<BaseSpace>().isBlock)
			 spaces.Add(listOfSpaces[(int) location.y - moveWidth, (int) location.x + moveLength]);
		}
		
		if (location.x + moveLength <= listOfSpaces.GetLength(1) - 1 &&  location.y + moveWidth <= listOfSpaces.GetLength(0) - 1)
		{
			if (!listOfSpaces[(int) location.y + moveWidth, (int) location.x + moveLength].GetComponent<BaseSpace>().isBlock)
			 spaces.Add(listOfSpaces[(int) location.y + moveWidth, (int) location.x + moveLength]);
		}
		
		//----------------------
		if (location.y - moveLength >= 0 && location.x - moveWidth >= 0)
		{	
			// From here on, moveLength is taken along y and moveWidth along x.
			if (!listOfSpaces[(int)location.y - moveLength, (int)location.x - moveWidth].GetComponent<BaseSpace>().isBlock)	
			 spaces.Add(listOfSpaces[(int) location.y - moveLength, (int) location.x - moveWidth]);
		}
		
		if (location.y - moveLength >= 0 &&  location.x + moveWidth <= listOfSpaces.GetLength(1) - 1)
		{
			if (!listOfSpaces[(int) location.y - moveLength, (int) location.x + moveWidth].GetComponent<BaseSpace>().isBlock)
			 spaces.Add(listOfSpaces[(int) location.y - moveLength, (int) location.x + moveWidth]);
		}
		
		if (location.y + moveLength <= listOfSpaces.GetLength(0) - 1 &&  location.x - moveWidth >= 0)
		{
			if (!listOfSpaces[(int) location.y + moveLength, (int) location.x - moveWidth].GetComponent<BaseSpace>().isBlock)
			 spaces.Add(listOfSpaces[(int) location.y + moveLength, (int) location.x - moveWidth]);
		}
		
		if (location.y + moveLength <= listOfSpaces.GetLength(0) - 1 &&  location.x + moveWidth <= listOfSpaces.GetLength(1) - 1)
		{
			if (!listOfSpaces[(int) location.y + moveLength, (int) location.x + moveWidth].GetComponent<BaseSpace>().isBlock)
			 spaces.Add(listOfSpaces[(int) location.y + moveLength, (int) location.x + moveWidth]);
		}
		
		
		// Iterate through to remove those with pieces on them
		foreach (GameObject space in spaces.ToArray())
		{
			// The outer loop walks a copy of spaces, so spaces.Remove is allowed inside it. A
			// space holding a piece whose colorID is not in Blockers stays highlighted, and
			// landing there is left to CollidedWithPiece.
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
		  // Only spaces that pass both the block filter and the Blockers filter get a highlight.
		  PlaceHighlight(highlight);
		}
	}
}
