using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// Red piece: slides any distance along its row or column until it is stopped by a block or a
/// piece.
/// </summary>
public class RedPiece : BasePiece {
	
	// Use this for initialization
	public override void Start () {
				base.Start();
		// Squares with a red or bluegreen piece are not highlighted; CheckRedSpace hard-codes the
		// same pair.
		Blockers = new string[]{"red", "bluegreen"};
		colorID = "red";
		DoColorDependentChecks();
	}
	
	
	/*Checks these things -
	1. if the piece cannot move
	2. if the selected space is in the proper movement direction
	3. that there are no blockers or pieces that would prevent this pieces movement.  The piece will look at the direction it's moving in and collision check
	*/
	public override bool CanMove(GameObject space, GameObject[,] Grid, GameObject[,] Pieces)
	{
		if (canMove == false)
			return false;
		// The target square is tested first for sharing the column, then for sharing the row; any
		// other square fails.
		int x = (int)(space.GetComponent<BaseSpace>().location.x);
		int y = (int)(space.GetComponent<BaseSpace>().location.y);
		if (x == location.x) {
			// Every grid square is scanned instead of walking the line. Only squares strictly
			// between the piece and the target count, so a block on the target square itself does
			// not fail here.
			foreach(GameObject space2 in Grid) {
				if (space2 != null && space2.GetComponent<BaseSpace>().location.x == location.x) {
					if (y > location.y) {
						if (space2.GetComponent<BaseSpace>().location.y > location.y && space2.GetComponent<BaseSpace>().location.y < y) {
							if (space2.GetComponent<BaseSpace>().isBlock == true)
								return false;
						}
					} else if (y < location.y) {
						if (space2 != null && space2.GetComponent<BaseSpace>().location.y < location.y && space2.GetComponent<BaseSpace>().location.y > y) {
							if (space2.GetComponent<BaseSpace>().isBlock == true)
								return false;
						}
					}
				}
			}
			// Any piece strictly between the piece and the target blocks the path, whatever its
			// color; a piece on the target square is left to the collision logic.
			foreach(GameObject piece in Pieces) {
				if (piece != null && piece.GetComponent<BasePiece>().location.x == location.x) {
					if (y > location.y) {
						if (piece.GetComponent<BasePiece>().location.y > location.y && piece.GetComponent<BasePiece>().location.y < y) {
							return false;
						}
					} else if (y < location.y) {
						if (piece != null && piece.GetComponent<BasePiece>().location.y < location.y && piece.GetComponent<BasePiece>().location.y > y) {
							return false;
						}
					}
				}
			}
			return true;
		} else if (y == location.y) {
			foreach(GameObject space2 in Grid) {
				if (space2 != null && space2.GetComponent<BaseSpace>().location.y == location.y) {
					if (x > location.x) {
						if (space2.GetComponent<BaseSpace>().location.x > location.x && space2.GetComponent<BaseSpace>().location.x < x) {
							if (space2.GetComponent<BaseSpace>().isBlock == true)
								return false;
						}
					} else if (x < location.x) {
						if (space2 != null && space2.GetComponent<BaseSpace>().location.x < location.x && space2.GetComponent<BaseSpace>().location.x > x) {
							if (space2.GetComponent<BaseSpace>().isBlock == true)
								return false;
						}
					}
				}
			}
			foreach(GameObject piece in Pieces) {
				if (piece != null && piece.GetComponent<BasePiece>().location.y == location.y) {
					if (x > location.x) {
						if (piece.GetComponent<BasePiece>().location.x > location.x && piece.GetComponent<BasePiece>().location.x < x) {
							return false;
						}
					} else if (x < location.x) {
						if (piece != null && piece.GetComponent<BasePiece>().location.x < location.x && piece.GetComponent<BasePiece>().location.x > x) {
							return false;
						}
					}
				}
			}
			return true;
		}
			
		return false;
	}
	
	/*This function slides the selected space along the line of movement until it reaches a block or a piece, and returns the space the piece will end up in*/
	public override GameObject CheckRedMovement(GameObject selectedSpace, GameObject[,] listOfPieces, GameObject[,] listOfSpaces)
	{
		Vector2 selectedPos = selectedSpace.GetComponent<BaseSpace>().location;
		Vector2 newSelectedPos = selectedPos;
		GameObject hitPiece = null;
		
		if (location.x == selectedPos.x && location.y < selectedPos.y) {
			// Walks outward from the selected square. The selected square is included, so if it is
			// already a block, newSelectedPos stays at selectedPos.
			for (int i = (int)selectedPos.y; i <= listOfSpaces.GetLength(0)-1; i++) {
				BaseSpace currSpace = listOfSpaces[i,(int)selectedPos.x].GetComponent<BaseSpace>();
				if (currSpace != null) {
					if (currSpace.isBlock == false) {
						newSelectedPos = currSpace.location;
					} else {
						break;
					}
				} else {
					break;
				}
			}
		} else if (location.x == selectedPos.x && location.y > selectedPos.y) {
			for (int i = (int)selectedPos.y; i >= 0; i--) {
				BaseSpace currSpace = listOfSpaces[i,(int)selectedPos.x].GetComponent<BaseSpace>();
				if (currSpace != null) {
					if (currSpace.isBlock == false) {
						newSelectedPos = currSpace.location;
					} else {
						break;
					}
				} else {
					break;
				}
			}
		} else if (location.y == selectedPos.y && location.x < selectedPos.x) {
			for (int i = (int)selectedPos.x; i <= listOfSpaces.GetLength(1)-1; i++) {
				BaseSpace currSpace = listOfSpaces[(int)selectedPos.y,i].GetComponent<BaseSpace>();
				if (currSpace != null) {
					if (currSpace.isBlock == false) {
						newSelectedPos = currSpace.location;
					} else {
						break;
					}
				} else {
					break;
				}
			}
		} else if (location.y == selectedPos.y && location.x > selectedPos.x) {
			for (int i = (int)selectedPos.x; i >= 0; i--) {
				BaseSpace currSpace = listOfSpaces[(int)selectedPos.y,i].GetComponent<BaseSpace>();
				if (currSpace != null) {
					if (currSpace.isBlock == false) {
						newSelectedPos = currSpace.location;
					} else {
						break;
					}
				} else {
					break;
				}
			}
		}
		
		// Only pieces past the selected square are considered. Among them, the condition keeps the
		// one nearest the mover: a farther piece fails the comparison once newSelectedPos has
		// moved onto a nearer piece.
		foreach(GameObject currPiece in listOfPieces) {
			if (currPiece != null) {
				Vector2 Occupied = currPiece.GetComponent<BasePiece>().location;
				if (location.x == selectedPos.x && location.x == Occupied.x) {
					if (location.y < selectedPos.y) {
						if (Occupied.y > selectedPos.y) {
							// The "!= selectedPos" check means that when the slide never passed the
							// selected square, a piece beyond it does not move the target.
							if (newSelectedPos.y >= Occupied.y && newSelectedPos != selectedPos) {
								newSelectedPos = Occupied;
								hitPiece = currPiece;
							}
						}
					} else if (location.y > selectedPos.y) {
						if (Occupied.y < selectedPos.y) {
							if (newSelectedPos.y <= Occupied.y && newSelectedPos != selectedPos) {
								newSelectedPos = Occupied;
								hitPiece = currPiece;
							}
						}
					}
				} else if (location.y == selectedPos.y && location.y == Occupied.y) {
					if (location.x < selectedPos.x) {
						if (Occupied.x > selectedPos.x) {
							if (newSelectedPos.x >= Occupied.x && newSelectedPos != selectedPos) {
								newSelectedPos = Occupied;
								hitPiece = currPiece;
							}
						}
					} else if (location.x > selectedPos.x) {
						if (Occupied.x < selectedPos.x) {
							if (newSelectedPos.x <= Occupied.x && newSelectedPos != selectedPos) {
								newSelectedPos = Occupied;
								hitPiece = currPiece;
							}
						}
					}
				}
			}
		}
		
		if(hitPiece != null)
		{
			// Against its own color or bluegreen, the red piece stops on the square before the
			// piece, one step back toward itself. Against other colors it lands on that piece's
			// square so a collision follows.
			if ((hitPiece.GetComponent<BasePiece>().colorID == this.colorID)||(hitPiece.GetComponent<BasePiece>().colorID == "bluegreen")) {
				
				if (newSelectedPos.x == location.x && newSelectedPos.y > location.y) {
					newSelectedPos.y -= 1;
				}
				if (newSelectedPos.x == location.x && newSelectedPos.y < location.y) {
					newSelectedPos.y += 1;
				}
				if (newSelectedPos.y == location.y && newSelectedPos.x > location.x) {
					newSelectedPos.x -= 1;
				}
				if (newSelectedPos.y == location.y && newSelectedPos.x < location.x) {
					newSelectedPos.x += 1;
				}
			}
		}
		
		// The matching space is looked up by location. If none matches, the original selectedSpace
		// is returned unchanged.
		foreach(GameObject space in listOfSpaces){
			if(space.GetComponent<BaseSpace>().location == newSelectedPos)
			{
				selectedSpace = space;
				break;
			}
		}
				
		return selectedSpace;
	}


	/*Piece gets told that another Piece is in the space it tried to move into.  Behavior for each piece is different.
	For a red piece:
		Blue: combine with the blue piece if can combo, otherwise destroy the blue piece and return true.
		Green: combine with the green piece if can combo, otherwise destroy own piece and return false.
		red: stop and return false
		bluegreen:  do nothing and return false
		redblue: destroy own piece and return false
		greenred: destroy own piece and return false
	*/	
	public override bool CollidedWithPiece (GameObject hitPiece) {
		// Red combines with blue or green when canCombo is set. Without it, red beats blue and
		// loses to green.
		BaseLevel current_level = GameObject.Find ("CurrentLevel").GetComponent<BaseLevel>();
		switch (hitPiece.GetComponent<BasePiece>().colorID)
		{
		case "blue": 
			if (canCombo)
			{
				current_level.CombinePieces(this.gameObject, hitPiece);
				return false;
			}
			else
			{
				// As for green, highlights are refreshed before the beaten piece is removed.
				UpdateHighlights();
				current_level.RemovePiece(hitPiece, true);
				return true;
			}
		case "green": 
			if (canCombo)
			{
				current_level.CombinePieces(this.gameObject, hitPiece);
				return false;
			}
			else
			{
				current_level.RemovePiece(this.gameObject, true);
				return false;
			}
		case "red": 
			return false;
		case "bluegreen": 
			return false;
		case "redblue": 
			current_level.RemovePiece(this.gameObject, false);
			return false;
		case "greenred": 
			current_level.RemovePiece(this.gameObject, false);
			return false;
		}
		return false;
	}
	
	/*Checks what spaces are blocked, unblocked based upon the rules and its location (red pieces slide along rows and columns)*/
	public override void UpdateHighlights()
	{
		base.UpdateHighlights();
		List<GameObject> listOfSpacesToHighlight = new List<GameObject>();
		// The startPos arguments are one step away from the piece. Dimension 1 walks along the row
		// (x), dimension 0 along the column (y).
		CheckRedLine((int)location.x + 1,1,true,ref listOfSpacesToHighlight);
		CheckRedLine((int)location.x - 1,1,false,ref listOfSpacesToHighlight);
		CheckRedLine((int)location.y + 1,0,true,ref listOfSpacesToHighlight);
		CheckRedLine((int)location.y - 1,0,false,ref listOfSpacesToHighlight);
		
		foreach(GameObject currSpace in listOfSpacesToHighlight.ToArray()) {
			if (currSpace != null) {
				PlaceHighlight(currSpace);
			}
		}
	}
	/// <summary>
	/// Walks from startPos toward the grid edge and stops at the first square CheckRedSpace
	/// rejects. A startPos of -1 or past the end makes the loop run zero times.
	/// </summary>
	protected void CheckRedLine(int startPos, int dimension, bool positiveDir, ref List<GameObject> listOfSpacesToHighlight)
	{
		GameObject currSpace = null;
		if(positiveDir)
		{
			for(int i = startPos; i <= listOfSpaces.GetLength(dimension)-1; i++)
			{
				if(dimension == 0)
					currSpace = listOfSpaces[i,(int)location.x];
				else if (dimension == 1)
					currSpace = listOfSpaces[(int)location.y,i];
				if(!CheckRedSpace(currSpace, ref listOfSpacesToHighlight))
					break;
			}
		}
		else if(!positiveDir)
		{
			for(int i = startPos; i >=0; i--)
			{
				if(dimension == 0)
					currSpace = listOfSpaces[i,(int)location.x];
				else
					currSpace = listOfSpaces[(int)location.y,i];
				if(!CheckRedSpace(currSpace, ref listOfSpacesToHighlight))
					break;
			}
		}
	}
	
	
	/// <summary>
	/// Returns false to end the line. Blocks end it with nothing added. An occupied square ends it
	/// too: it is added when the occupant is a capturable color, and left out for red or bluegreen.
	/// </summary>
	protected bool CheckRedSpace(GameObject obj, ref List<GameObject> listOfSpacesToHighlight)
	{
		Vector2 Pos = obj.GetComponent<BaseSpace>().location;
		GameObject Occupier = null;
		bool bGood = true;
		foreach(GameObject piece in listOfPieces)
		{
			if(piece != null && piece.GetComponent<BasePiece>().location == Pos)
			{
				Occupier = piece;
				break;
			}
		}
		
		if(obj.GetComponent<BaseSpace>().isBlock)
			obj = null;
		// The piece's own square is not treated as an occupant, so it cannot stop its own line.
		if(Occupier != null && Occupier != this.gameObject)
		{
			if(Occupier.GetComponent<BasePiece>().colorID != colorID && Occupier.GetComponent<BasePiece>().colorID != "bluegreen")
				{
				// When the square is also a block, obj is already null here, so null is added;
				// UpdateHighlights skips null entries.
				listOfSpacesToHighlight.Add(obj);
				obj = null;
			}
			else if(Occupier.GetComponent<BasePiece>().colorID == colorID || Occupier.GetComponent<BasePiece>().colorID == "bluegreen")
			{
				obj = null;
			}
		}
		if(obj != null)
		{
			listOfSpacesToHighlight.Add(obj);
		}
		else
			bGood = false;
		return bGood;
	}
}
