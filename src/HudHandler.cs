/*
 * Draws a screen-scaled reset button and, while a piece is selected, shows one hint icon for
 * whatever the pointer hovers over. Each frame, Update raycasts under the mouse. It records the
 * hovered piece or turn space in targetedPiece or targetedTurnSpace and calls MakeCollisionCheck
 * or MakeTurnSpaceCheck. Those methods pick an icon name from the colorID values and pass it to
 * CreateIcon. The live icon is kept in iconObject, and both check methods build only when it is
 * null, so a change of target must call RemoveIcon first. ShowAllHud switches the four show flags
 * together.
 */
using UnityEngine;
 
public class HudHandler : MonoBehaviour {
	
	public GameHandler GH;
	public InputHandler IH; 
	public bool showResetBtn;
	public bool showPauseMenuBtn;
	
	public GameObject targetedPiece;
	public GameObject targetedTurnSpace;
	
	/// <summary>
	/// Holds the single hint icon. Both check methods create one only while this is null, so it has
	/// to be cleared through RemoveIcon before a different target can show a different icon.
	/// </summary>
	protected GameObject iconObject;
	
	public Texture2D emptyButton;
	
	public GUIStyle beginButtonStyle;
	public GUIStyle creditsButtonStyle;
	public GUIStyle exitButtonStyle;
	public GUIStyle resumeButtonStyle;
	public GUIStyle goToMainButtonStyle;
	public GUIStyle continueButtonStyle;
	public GUIStyle resetButtonStyle;	
	
	/// <summary>
	/// Reference resolution that the GUI coordinates are written for; OnGUI scales by the screen
	/// size divided by these values.
	/// </summary>
	public float originalWidth = 1280;
	public float originalHeight = 720;
	
	public bool showCollisionHud = true;
	public bool showSpaceHelp = true;
	
	public float exitX = 217;
	public float exitY = 103;
	public float contX = 217;
	public float contY = 103;
	
	/// <summary>
	/// Overwrites whatever the inspector set for these four fields, so at runtime they start at 217
	/// and 103.
	/// </summary>
	void Start(){		
		exitX = 217;
		exitY = 103;
		contX = 217;
		contY = 103;
	}
	
	public void OnGUI(){
		// Example: on a 1920x1080 screen both factors are 1.5, so the 125-unit reset button is
		// drawn 187.5 pixels wide.
		Vector2 resizeHud = new Vector2 (Screen.width / originalWidth, Screen.height / originalHeight);
		Matrix4x4 matrix = Matrix4x4.identity;
		// X and y are scaled independently, so on a screen that is not 16:9 the button is
		// stretched rather than letterboxed.
		matrix.SetTRS (new Vector3(1,1,1), Quaternion.identity, new Vector3 (resizeHud.x,resizeHud.y,1));
		GUI.matrix = matrix;
		
		// The reset button appears only when showResetBtn is set and no menu is open.
		if(showResetBtn == true && GH.MH.currentMenu == MenuHandler.MenuStatus.None){
			// The Rect is in reference units: 50 from the left, y = 720 - 150 = 570, and 125
			// square.
			if(GUI.Button(new Rect(50,originalHeight-150,125,125), emptyButton, resetButtonStyle )){
				GH.SH.PlayClickButton();
				GH.LH.ResetCurrentLevel();
			}
		}
		
		// Resets the global GUI matrix so that later GUI drawing in the frame is not scaled by
		// this component's factors.
		GUI.matrix = Matrix4x4.identity;	
	}
	// Update is called once per frame
	void Update () {	
		
		
		// Hover hints are tracked only while a piece is selected; a raycast with a zero direction
		// just tests which collider lies under the mouse point.
		if (IH.SelectedPiece != null) {
			RaycastHit2D hit2d = Physics2D.Raycast(Camera.main.ScreenToWorldPoint(Input.mousePosition), Vector2.zero);
			if (hit2d.collider != null) {
				string hitTag = hit2d.collider.gameObject.tag;
				GameObject hitObject = hit2d.collider.gameObject;
				
				// Hovering another piece replaces any turn-space hint or another piece's hint, and
				// hovering a turn space replaces any piece hint, so at most one icon exists at a time.
				if(hitTag == "Piece" && hitObject != IH.SelectedPiece){	
					// A new target clears the old icon so that MakeCollisionCheck can build
					// another. Hovering the same piece keeps the existing icon, and the check then
					// does nothing.
					if((targetedTurnSpace != null || targetedPiece != hitObject) && iconObject != null){
						targetedTurnSpace = null;
						RemoveIcon();
					}
					targetedPiece = hit2d.collider.gameObject;
					MakeCollisionCheck();					
				}else if(hitTag == "Space" && hitObject.GetComponent<BaseSpace>().isTurn){
					if(targetedPiece != null && iconObject != null){
						targetedPiece = null;
						RemoveIcon();
					}
					targetedTurnSpace = hit2d.collider.gameObject;
					MakeTurnSpaceCheck();
				}else if(hit2d.collider.gameObject.tag != "Piece" || hit2d.collider.gameObject == IH.SelectedPiece){
					if(iconObject != null){
						RemoveIcon();
						targetedPiece = null;
						targetedTurnSpace = null;
					}
				}			
			} else {
				if(iconObject != null){
					RemoveIcon();
					targetedPiece = null;
					targetedTurnSpace = null;
				}
				targetedPiece = null;				
			}
		}
		
		// Drops the icon whenever nothing is selected, for example after
		// InputHandler.DeselectPiece.
		if(IH.SelectedPiece == null){
			Destroy(iconObject);
			iconObject = null;
		}
		
		
		
	}
	public void MakeTurnSpaceCheck(){
		if(showSpaceHelp == true && iconObject == null && IH.SelectedPiece != null && targetedTurnSpace != null){
			BasePiece basePiece = IH.SelectedPiece.GetComponent<BasePiece>();
			RemoveIcon ();
			// Cycles one step: red shows blue, blue shows green and green shows red. A combined
			// colorID such as "redblue" matches none of these and leaves iconObject null.
			if(basePiece.colorID == "red"){
				iconObject = CreateIcon("blue");
			}
			if(basePiece.colorID == "blue"){
				iconObject = CreateIcon ("green");
			}
			if(basePiece.colorID == "green"){
				iconObject = CreateIcon ("red");
			}
		}
	}
	
	public void MakeCollisionCheck(){		
		if (showCollisionHud == true && iconObject == null && IH.SelectedPiece != null && targetedPiece != null && IH.SelectedPiece != targetedPiece){
			BasePiece mainPiece = IH.SelectedPiece.GetComponent<BasePiece>();
			BasePiece otherPiece = targetedPiece.GetComponent<BasePiece>();
			RemoveIcon ();
			// Base pairs match in either order, and the first matching branch wins. Example: a
			// selected red piece on a blue target gives "redblue" with canCombo and "red" without
			// it.
			if((mainPiece.colorID == "red" && otherPiece.colorID == "blue") || (otherPiece.colorID == "red" && mainPiece.colorID == "blue")){
				if(mainPiece.canCombo){
					iconObject = CreateIcon("redblue");
				}else{
					iconObject = CreateIcon ("red");
				}
			}else if((mainPiece.colorID == "green" && otherPiece.colorID == "red") || (otherPiece.colorID == "green" && mainPiece.colorID == "red")){
				if(mainPiece.canCombo){
					iconObject = CreateIcon("greenred");
				}else{
					iconObject = CreateIcon ("green");
				}
			}else if((mainPiece.colorID == "green" && otherPiece.colorID == "blue") || (otherPiece.colorID == "green" && mainPiece.colorID == "blue")){
				if(mainPiece.canCombo){
					iconObject = CreateIcon("bluegreen");
				}else{
					iconObject = CreateIcon ("blue");
				}
			}else if((mainPiece.colorID == "green" && otherPiece.colorID == "bluegreen") || (mainPiece.colorID == "bluegreen" && otherPiece.colorID == "green")){
				iconObject = CreateIcon("bluegreen");
			}else if((mainPiece.colorID == "blue" && otherPiece.colorID == "bluegreen") || (mainPiece.colorID == "bluegreen" && otherPiece.colorID == "blue")){
				iconObject = CreateIcon ("bluegreen");
			}else if((mainPiece.colorID == "blue" && otherPiece.colorID == "redblue") || (mainPiece.colorID == "redblue" && otherPiece.colorID == "blue")){
				iconObject = CreateIcon ("redblue");
			}else if((mainPiece.colorID == "red" && otherPiece.colorID == "redblue") || (mainPiece.colorID == "redblue" && otherPiece.colorID == "red")){
				iconObject = CreateIcon("redblue");
			}else if((mainPiece.colorID == "green" && otherPiece.colorID == "greenred") || (mainPiece.colorID == "greenred" && otherPiece.colorID == "green")){
				iconObject = CreateIcon("greenred");
			}else if((mainPiece.colorID == "red" && otherPiece.colorID == "greenred") || (mainPiece.colorID == "greenred" && otherPiece.colorID == "red")){
				iconObject = CreateIcon("greenred");
			}else if((mainPiece.colorID == "bluegreen" && otherPiece.colorID == "redblue") || (mainPiece.colorID == "redblue" && otherPiece.colorID == "bluegreen")){
				iconObject = CreateIcon("blue");
			}else if((mainPiece.colorID == "bluegreen" && otherPiece.colorID == "greenred") || (mainPiece.colorID == "greenred" && otherPiece.colorID == "bluegreen")){
				iconObject = CreateIcon("green");
			}else if((mainPiece.colorID == "greenred" && otherPiece.colorID == "redblue") || (mainPiece.colorID == "redblue" && otherPiece.colorID == "greenred")){
				iconObject = CreateIcon("red");
			}else{
				// Any other pair shows the blocked icon. This includes two pieces with the same
				// colorID, and a base color meeting a combo without it, such as red with
				// bluegreen.
				iconObject = CreateIcon("blocked");
			}
		}
	}
	
	/// <summary>
	/// Loads the named prefab from Resources/Icons and instantiates it; an unknown name returns
	/// null. The icon is placed at (-1000,-1000,-1000) and takes the selected piece's parent and
	/// local scale, so SelectedPiece must be non-null, which both callers check.
	/// </summary>
	public GameObject CreateIcon(string color){
		GameObject tempIcon = null;
		switch (color){
		case "blue":
			tempIcon = Instantiate(Resources.Load("Icons/BlueIcon")) as GameObject;
			break;
		case "green":
			tempIcon = Instantiate(Resources.Load ("Icons/GreenIcon")) as GameObject;
			break;
		case "red":
			tempIcon = Instantiate(Resources.Load ("Icons/RedIcon")) as GameObject;
			break;
		case "bluegreen":
			tempIcon = Instantiate(Resources.Load ("Icons/BlueGreenIcon")) as GameObject;
			break;
		case "redblue":
			tempIcon = Instantiate(Resources.Load ("Icons/RedBlueIcon")) as GameObject;
			break;
		case "greenred":
			tempIcon = Instantiate(Resources.Load ("Icons/GreenRedIcon")) as GameObject;
			break;
		case "blocked":
			tempIcon = Instantiate(Resources.Load ("Icons/CrossIcon")) as GameObject;
			break;
		default:
			break;
		}
		if(tempIcon != null){
			tempIcon.transform.position = new Vector3(-1000,-1000,-1000);
			tempIcon.transform.parent = IH.SelectedPiece.transform.parent;
			tempIcon.transform.localScale = IH.SelectedPiece.transform.localScale;
		}
		return tempIcon;
	}
	
	/// <summary>
	/// Sets all four show flags to one value. LevelHandler clears them for the win animation and
	/// sets them again in ChangeLevel.
	/// </summary>
	public void ShowAllHud(bool enable = true){
		if(enable == true){
			showPauseMenuBtn = true;
			showResetBtn = true;
			showCollisionHud = true;
			showSpaceHelp = true;
		}else{
			showPauseMenuBtn = false;
			showResetBtn = false;
			showCollisionHud = false;
			showSpaceHelp = false;
		}
	}
	
	/// <summary>
	/// Destroys any icon and nulls the field, so that the check methods can create the next icon.
	/// </summary>
	public void RemoveIcon(){
		if(iconObject != null){
			Destroy(iconObject);
		}
		iconObject = null;
	}
	
}
