using UnityEngine;

/// <summary>
/// A level's board. Grid holds the spaces and Pieces the pieces, both indexed [column, row]; a
/// level's Start fills them and calls InitializeBoard.
/// </summary>
public class BaseLevel : MonoBehaviour {

	public enum BoardSize { Small = 0, Medium = 1, Large = 2 };
	
	public GameObject[,] Grid;
	public GameObject[,] Pieces;
	public int numOfRows;
	public int numOfColumns;
	public GameObject winSpace;
	public LevelHandler LH;
	
	// World units a cell takes, for each board size.
	public float[] listOfSizes = {1.6f, 1.3f, 1.1f};
	public BoardSize currentSize;
	
	protected bool canCombo = false;
	// Pieces stand this much nearer the camera than the spaces.
	protected float pieceDepth = -1f;
	
	public virtual void Start () {
	}
	
	/// <summary>
	/// Fills every empty cell with an EmptySpace and places every space and piece, the board
	/// centred on the origin.
	/// </summary>
	public void InitializeBoard (string size) {
		currentSize = (BoardSize)System.Enum.Parse(typeof(BoardSize), size, true);
		for (int i = 0; i < Grid.GetLength(0); i++) {
			for (int j = 0; j < Grid.GetLength(1); j++) {
				if (Grid[i,j] == null) {
					Grid[i,j] = Instantiate(Resources.Load("EmptySpace")) as GameObject;
				}
				PlaceInCell(Grid[i,j], i, j, 0);
				BaseSpace space = Grid[i,j].GetComponent<BaseSpace>();
				space.location = new Vector2(j, i);
				space.LH = LH;
				if (Pieces[i,j] != null) {
					SetUpPiece(Pieces[i,j], i, j);
				}
			}
		}
	}
	
	protected void PlaceInCell (GameObject part, int i, int j, float depth) {
		float size = listOfSizes[(int)currentSize];
		part.transform.parent = transform;
		part.transform.position = new Vector3((i - (Grid.GetLength(0) - 1) / 2f) * size, (j - (Grid.GetLength(1) - 1) / 2f) * size, depth);
		part.transform.localScale = new Vector3(size, size, 1);
	}
	
	protected void SetUpPiece (GameObject piece, int i, int j) {
		PlaceInCell(piece, i, j, pieceDepth);
		BasePiece basePiece = piece.GetComponent<BasePiece>();
		basePiece.location = new Vector2(j, i);
		basePiece.listOfSpaces = Grid;
		basePiece.listOfPieces = Pieces;
		basePiece.canCombo = canCombo;
	}
	
	public void EnableCombo (bool enable) {
		canCombo = enable;
	}
	
	/// <summary>
	/// Asks the win space whether the board is won; called after every move and change.
	/// </summary>
	public void CheckForWin () {
		winSpace.GetComponent<BaseSpace>().CheckWin(Pieces);
	}
	
	// Takes a piece off the board at once: its cell, its selection, the piece itself.
	protected void TakeOff (GameObject piece) {
		BasePiece basePiece = piece.GetComponent<BasePiece>();
		Pieces[(int)basePiece.location.y, (int)basePiece.location.x] = null;
		basePiece.RemoveSelection();
		Destroy(piece);
	}
	
	public void RemovePiece (GameObject piece, bool showBroken = true) {
		LH.GH.SH.PlayDestroy(piece.GetComponent<BasePiece>().colorID);
		if (showBroken) {
			GameObject broken = Instantiate(Resources.Load("BrokenPiece")) as GameObject;
			broken.transform.parent = transform;
			broken.transform.position = piece.transform.position;
		}
		TakeOff(piece);
		CheckForWin();
	}
	
	/// <summary>
	/// Two base colours make the piece of both in the hit piece's cell; both old pieces go.
	/// </summary>
	public void CombinePieces (GameObject mover, GameObject hit) {
		string a = mover.GetComponent<BasePiece>().colorID;
		string b = hit.GetComponent<BasePiece>().colorID;
		string combined = (a == "red" || b == "red") ? ((a == "blue" || b == "blue") ? "RedBlue" : "GreenRed") : "BlueGreen";
		LH.GH.SH.PlayCombine(combined.ToLower());
		TakeOff(mover);
		ReplacePieces(Instantiate(Resources.Load(combined + "Piece")) as GameObject, hit, mover);
	}
	
	/// <summary>
	/// The new piece takes the old one's cell; the old one goes. The mover, whose collision made
	/// the change, keeps its own cell (null when a turn space turns a piece). A selected piece
	/// stays selected as the new piece.
	/// </summary>
	public void ReplacePieces (GameObject newPiece, GameObject oldPiece, GameObject mover) {
		BasePiece old = oldPiece.GetComponent<BasePiece>();
		int i = (int)old.location.y;
		int j = (int)old.location.x;
		bool wasSelected = LH.GH.IH.SelectedPiece == oldPiece;
		TakeOff(oldPiece);
		Pieces[i,j] = newPiece;
		SetUpPiece(newPiece, i, j);
		if (wasSelected) {
			LH.GH.IH.SelectedPiece = newPiece;
			newPiece.GetComponent<BasePiece>().DoSelection();
		}
		CheckForWin();
	}
	
	// A board whose level has not started yet (Pieces and Grid still null) is left alone.
	public void RemovePieces () {
		if (Pieces == null) return;
		foreach (GameObject piece in Pieces) {
			if (piece != null) {
				piece.GetComponent<BasePiece>().RemoveSelection();
				Destroy(piece);
			}
		}
	}
	
	public void RemoveSpaces () {
		if (Grid == null) return;
		foreach (GameObject space in Grid) {
			if (space != null) {
				Destroy(space);
			}
		}
	}
}
