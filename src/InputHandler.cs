/*
 * Turns clicks or touches into piece selection and moves. On a press, Update raycasts at the
 * pointer and hands the hit to TakeHit, which routes it to ClickedPiece or ClickedSpace. Both ask
 * the selected piece's CanMove, passing the current level's Grid and Pieces, and on success call
 * DoMoveLogic with SelectedSpace set. DoMoveLogic either moves the piece or calls HandleCollision,
 * which clears CanMovePieces until MoveIntoPiece or LevelHandler.ChangeLevel sets it true again.
 */
using UnityEngine;

public class InputHandler : MonoBehaviour {

	public GameHandler GH;
	public HudHandler HH;
	public GameObject SelectedPiece;
	public GameObject SelectedSpace;
	/// <summary>
	/// While this is false, Update ignores pointer input but still handles Escape.
	/// </summary>
	public bool CanMovePieces = true;
	
	// Use this for initialization
	void Start () {}
	
	// Update is called once per frame
	void Update () {
		if (CanMovePieces == true){
			// Desktop uses the mouse: a left press raycasts and a right press deselects. Android
			// and iPhone use only the first touch, at the moment it begins.
			if(Application.platform != RuntimePlatform.Android && Application.platform != RuntimePlatform.IPhonePlayer){		
				if(Input.GetMouseButtonDown(0)){
					RaycastHit2D hit2d = Physics2D.Raycast(Camera.main.ScreenToWorldPoint(Input.mousePosition), Vector2.zero);TakeHit (hit2d);
				}else if(Input.GetMouseButtonDown(1)){
					DeselectPiece();
				}
			}else if(Application.platform == RuntimePlatform.Android || Application.platform == RuntimePlatform.IPhonePlayer){			
				if(Input.touchCount > 0){
					if(Input.GetTouch(0).phase == TouchPhase.Began){
						// The touch point gets a z value before ScreenToWorldPoint, whereas
						// Input.mousePosition on the desktop path has z = 0.
						Vector3 touchVec = new Vector3(Input.GetTouch(0).position.x, Input.GetTouch(0).position.y,GH.CH.cameraDepth);
						RaycastHit2D hit2d = Physics2D.Raycast(Camera.main.ScreenToWorldPoint(touchVec), Vector2.zero);
						TakeHit (hit2d);
					}
				}
			}
		}
		// Escape toggles pause only between None and Pause; in any other menu state it does
		// nothing.
		if(Input.GetKeyDown(KeyCode.Escape)){
			if(GH.MH.currentMenu == MenuHandler.MenuStatus.None){
				GH.MH.PauseGame (true);
			}else if(GH.MH.currentMenu == MenuHandler.MenuStatus.Pause){
				GH.MH.PauseGame (false);
			}
		}

	}
	
	public void TakeHit(RaycastHit2D hit){
		if (hit.collider != null) {
			// Clicking the already selected piece matches neither branch and keeps the selection;
			// a click that hits no collider deselects.
			if(hit.collider.gameObject.tag == "Piece" && SelectedPiece != hit.collider.gameObject){
				ClickedPiece(hit.collider.gameObject);
			}else if(hit.collider.gameObject.tag == "Space"){
				ClickedSpace(hit.collider.gameObject);
			}
		}else{
			DeselectPiece();
		}
	}
	
	/// <summary>
	/// SelectedSpace is stored before the check, so it changes even when the move is refused and
	/// the piece is deselected.
	/// </summary>
	public void ClickedSpace(GameObject space){
		SelectedSpace = space;		
		if(SelectedPiece != null){
			if(SelectedPiece.GetComponent<BasePiece>().CanMove(SelectedSpace, GH.LH.CurrentLevel.GetComponent<BaseLevel>().Grid, GH.LH.CurrentLevel.GetComponent<BaseLevel>().Pieces)){
				DoMoveLogic();				
			}else{
				DeselectPiece();
			}
		}
	}
	
	public void ClickedPiece(GameObject piece){
		if(SelectedPiece != null){			
			GameObject collisionSpace = null;
			
			GameObject[,] grid = GH.LH.CurrentLevel.GetComponent<BaseLevel>().Grid;			
			// The outer condition ends the scan once a match is found, while the inner break
			// leaves only the current row. If no space matches, collisionSpace stays null and is
			// passed to CanMove as null.
			for (int i = 0; i < grid.GetLength(0) && collisionSpace == null; i++){
				for (int j = 0; j < grid.GetLength(1); j++){
					GameObject space = grid[i,j];
					if (space != null){
						
						if(space.GetComponent<BaseSpace>().location == piece.GetComponent<BasePiece>().location){
							collisionSpace = space;
							break;
						}
					}
				}
			}
			
			if(SelectedPiece.GetComponent<BasePiece>().CanMove(collisionSpace, GH.LH.CurrentLevel.GetComponent<BaseLevel>().Grid, GH.LH.CurrentLevel.GetComponent<BaseLevel>().Pieces)){
				SelectedSpace = collisionSpace;
				DoMoveLogic();
				
			}else if(SelectedPiece != piece){
				DeselectPiece();
				SelectedPiece = piece;
				SelectPiece();
			}else{
				SelectPiece();
			}
		}else{
			SelectedPiece = piece;
			SelectPiece();
		}
	} 
	
	/// <summary>
	/// Needs SelectedPiece and SelectedSpace to be set. A piece on the target leads to
	/// HandleCollision; otherwise a block space fails the move. A red piece's destination is
	/// replaced by CheckRedMovement, and that space is checked again, so a red move can still end
	/// in a collision.
	/// </summary>
	public void DoMoveLogic(){
		GameObject[,] pieceGridList = GH.LH.CurrentLevel.GetComponent<BaseLevel>().Pieces;
		BasePiece basePiece = SelectedPiece.GetComponent<BasePiece>();
		GameObject hitPiece = basePiece.CheckSpaceForPiece(SelectedSpace, pieceGridList);
		if(hitPiece != null){
			HandleCollision(SelectedPiece, hitPiece);
		}else{
			if(SelectedSpace.GetComponent<BaseSpace>().isBlock == false){
				if(basePiece.colorID == "red"){
					GameObject[,] gridList = GH.LH.CurrentLevel.GetComponent<BaseLevel>().Grid;
					SelectedSpace = basePiece.CheckRedMovement(SelectedSpace, pieceGridList, gridList);
					hitPiece = basePiece.CheckSpaceForPiece(SelectedSpace, pieceGridList);
				}
				if(hitPiece != null){
					HandleCollision(SelectedPiece, hitPiece);
				}else{
					basePiece.DoMove(SelectedSpace.transform.position, SelectedSpace.GetComponent<BaseSpace>().location );
				}
			}else{
				MoveFailed();
			}
		}
	}
	public void HandleCollision(GameObject movedPiece, GameObject hitPiece){
		// If the moved piece's colorID is listed in the hit piece's Blockers, the method returns
		// before anything changes, and the move is dropped.
		foreach (string blocker in hitPiece.GetComponent<BasePiece>().Blockers) {
			if(blocker == movedPiece.GetComponent<BasePiece>().colorID){
				return;
			}
		}
		// Input stays locked and the piece's canMove is cleared while it travels onto the other
		// piece.
		CanMovePieces = false;
		movedPiece.GetComponent<BasePiece>().canMove = false;
		movedPiece.GetComponent<BasePiece>().DoMove(hitPiece.transform.position, hitPiece.GetComponent<BasePiece>().location);
		return;
		
	}
	/// <summary>
	/// Re-enables input and returns whatever CollidedWithPiece reports for the pair.
	/// </summary>
	public bool MoveIntoPiece(GameObject movedPiece, GameObject collidedPiece){
		CanMovePieces = true;
		return movedPiece.GetComponent<BasePiece>().CollidedWithPiece(collidedPiece);
	}
	public void MoveFailed(){
		Debug.Log("Move Failed due to moving into an illegal space");
	}
	/// <summary>
	/// Does nothing when no piece is selected.
	/// </summary>
	public void DeselectPiece(){
		if (SelectedPiece != null) {
			SelectedPiece.GetComponent<BasePiece>().RemoveSelection();
			SelectedPiece = null;
		}
	}
	public void SelectPiece(){
		if(SelectedPiece != null){
			GH.SH.PlaySelectPiece();
			SelectedPiece.GetComponent<BasePiece>().DoSelection();
		}
	}
	
}
