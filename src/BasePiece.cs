using UnityEngine;
using System.Collections;
using System.Collections.Generic;

/// <summary>
/// A piece on the board. location is (row, column): the piece reads the grids as
/// [location.y, location.x].
/// </summary>
public class BasePiece : MonoBehaviour {

	public Vector2 location;
	public string colorID;
	// Colours that may not meet this piece in a move: as the mover, the pieces it may not hit;
	// as the hit piece, the movers it refuses.
	public string[] Blockers;
	public bool canMove = true;
	public bool canCombo = false;
	public GameObject[,] listOfSpaces;
	public GameObject[,] listOfPieces;
	
	// Seconds a glide from one cell to another takes.
	protected float moveTime = 0.25f;
	
	protected bool isSelected = false;
	protected List<GameObject> highlights = new List<GameObject>();
	
	public virtual void Start () {
	}
	
	/// <summary>
	/// Runs once colorID and Blockers are set: a piece that is selected before it started (it took
	/// a selected piece's place) shows its highlights now.
	/// </summary>
	public void DoColorDependentChecks () {
		if (isSelected) {
			UpdateHighlights();
		}
	}
	
	public virtual bool CanMove (GameObject space, GameObject[,] Grid, GameObject[,] Pieces) {
		return false;
	}
	
	/// <summary>
	/// Returns true when the hit piece's cell is free afterwards.
	/// </summary>
	public virtual bool CollidedWithPiece (GameObject hitPiece) {
		return false;
	}
	
	public virtual GameObject CheckRedMovement (GameObject selectedSpace, GameObject[,] listOfPieces, GameObject[,] listOfSpaces) {
		return selectedSpace;
	}
	
	public GameObject CheckSpaceForPiece (GameObject space, GameObject[,] pieces) {
		Vector2 spot = space.GetComponent<BaseSpace>().location;
		return pieces[(int)spot.y, (int)spot.x];
	}
	
	/// <summary>
	/// The base removes the highlights; each piece then places its own.
	/// </summary>
	public virtual void UpdateHighlights () {
		foreach (GameObject highlight in highlights) {
			Destroy(highlight);
		}
		highlights.Clear();
	}
	
	public void PlaceHighlight (GameObject space) {
		GameObject highlight = Instantiate(Resources.Load("SpaceHighlight")) as GameObject;
		highlight.GetComponent<SpaceHighlight>().space = space;
		highlight.transform.parent = space.transform.parent;
		highlight.transform.position = space.transform.position;
		highlight.transform.localScale = space.transform.localScale;
		highlights.Add(highlight);
	}
	
	public void DoSelection () {
		isSelected = true;
		// A piece that has not started yet shows them in DoColorDependentChecks.
		if (Blockers != null) {
			UpdateHighlights();
		}
	}
	
	public void RemoveSelection () {
		isSelected = false;
		foreach (GameObject highlight in highlights) {
			Destroy(highlight);
		}
		highlights.Clear();
	}
	
	/// <summary>
	/// Glides to the position, keeping its own depth. After a collision move (canMove is false) the
	/// collision is resolved on arrival.
	/// </summary>
	public void DoMove (Vector3 position, Vector2 newLocation) {
		GameObject.Find("SoundHandler").GetComponent<SoundHandler>().PlayMove();
		position.z = transform.position.z;
		StartCoroutine(Glide(position, newLocation, true));
	}
	
	IEnumerator Glide (Vector3 target, Vector2 newLocation, bool arrive) {
		Vector3 start = transform.position;
		for (float t = Time.deltaTime; t < moveTime; t += Time.deltaTime) {
			transform.position = Vector3.Lerp(start, target, t / moveTime);
			yield return null;
		}
		transform.position = target;
		if (arrive) {
			Arrive(newLocation);
		}
	}
	
	protected void Arrive (Vector2 newLocation) {
		BaseLevel level = GameObject.Find("CurrentLevel").GetComponent<BaseLevel>();
		if (!canMove) {
			canMove = true;
			GameObject hitPiece = listOfPieces[(int)newLocation.y, (int)newLocation.x];
			if (!level.LH.GH.IH.MoveIntoPiece(gameObject, hitPiece)) {
				// Unless the collision removed it, the piece goes back to its own cell.
				if (listOfPieces[(int)location.y, (int)location.x] == gameObject) {
					Vector3 back = listOfSpaces[(int)location.y, (int)location.x].transform.position;
					back.z = transform.position.z;
					StartCoroutine(Glide(back, location, false));
					FollowWithHighlights(gameObject);
				}
				return;
			}
		}
		listOfPieces[(int)location.y, (int)location.x] = null;
		location = newLocation;
		listOfPieces[(int)location.y, (int)location.x] = gameObject;
		GameObject piece = listOfSpaces[(int)location.y, (int)location.x].GetComponent<BaseSpace>().TurnPiece(gameObject, ref listOfPieces);
		level.CheckForWin();
		FollowWithHighlights(piece);
	}
	
	// The selected piece's highlights follow it.
	void FollowWithHighlights (GameObject piece) {
		if (piece == gameObject && isSelected) {
			UpdateHighlights();
		}
	}
	
	/// <summary>
	/// The piece's part of the win animation: it shrinks away within winSpaceAnimTime.
	/// </summary>
	public void RemoveAnim () {
		StartCoroutine(ShrinkAway(GameObject.Find("CurrentLevel").GetComponent<BaseLevel>().LH.winSpaceAnimTime));
	}
	
	IEnumerator ShrinkAway (float animTime) {
		Vector3 start = transform.localScale;
		for (float t = Time.deltaTime; t < animTime; t += Time.deltaTime) {
			transform.localScale = Vector3.Lerp(start, Vector3.zero, t / animTime);
			yield return null;
		}
		transform.localScale = Vector3.zero;
	}
}
