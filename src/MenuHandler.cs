/*
 * Draws and drives the menu screens with immediate-mode GUI, where currentMenu selects which
 * buttons OnGUI draws. Each button plays the click sound through GH.SH and changes currentMenu.
 * The buttons start the game (None), swap the logo for the credits (Credits, then back to Main),
 * resume play, or return to the main menu, which tears down the sequence, level, HUD and
 * backgrounds. Logo and Credits are loaded from Resources on demand and destroyed when hidden.
 */
using UnityEngine;

public class MenuHandler : MonoBehaviour {

	public enum MenuStatus
	{
		None = 0,
		Main = 1,
		Pause = 2,
		Credits = 3
	};
	
	public bool wasShowingHud;
	
	// Scaling
	public static float originalWidth = 1280f;
	/// <summary>
	/// This is the reference resolution that every GUI rect in OnGUI is laid out in; OnGUI scales
	/// it to the real screen.
	/// </summary>
	public static float originalHeight = 720f;
	
	// Blank game object for menu logo
	public GameObject Logo;
	public Vector3 logoPos = new Vector3(0f, 20f, 0f);
	public GameObject Credits;
	public Vector3 creditsPos = new Vector3(0f, 19f, 0f);
    public CursorMode cursorMode = CursorMode.Auto;
	// ----
	public Texture2D cursorTexture;
	
	public Vector2 hotSpot = Vector2.zero;
	
	// Editor reference so we can always get in between sequences
	public GameHandler GH;
	
	public MenuStatus currentMenu;
	
	// Use this for initialization
	void Start () 
	{
		cursorTexture = Resources.Load("Menu/Mouse") as Texture2D;
	}
	
	// Update is called once per frame
	void Update () 
    {
		
		switch (currentMenu)
		{
		case MenuStatus.None:			
		 break;
		
		case MenuStatus.Main:
		 break;
		
		case MenuStatus.Pause:
		 break;
		
		case MenuStatus.Credits:
		 break;
		
		default:
		 Debug.LogWarning ("The switch in MenuHandler is out of bounds!");
	     break;
		}
	}
	
	public void OnGUI()
	{
		// Collect the widthRatio and heightRatio scales
        Vector2 ratio = new Vector2(Screen.width / originalWidth, Screen.height / originalHeight);
        
        // Create a Transform Matrix so our GUI objects can scale themselves
        Matrix4x4 matrix = Matrix4x4.identity;
		// Scales by screen size over reference size. At 1920x1080 the ratio is (1.5, 1.5), so a
		// rect at reference y 460 (720 / 2 + 100) is drawn about 1.5 times as far down.
		matrix.SetTRS(new Vector3(1,1,1), Quaternion.identity, new Vector3(ratio.x, ratio.y, 1)); 
		GUI.matrix = matrix;
	
		switch (currentMenu)
		{
		case MenuStatus.None:			
		 break;
		
		case MenuStatus.Main:
		 								
		 if(GUI.Button(new Rect(originalWidth / 2 - GH.HH.contX / 2f, originalHeight / 2 + 100f, GH.HH.contX, GH.HH.contY), GH.HH.emptyButton, GH.HH.beginButtonStyle))
         {
			GH.StartGame();
			currentMenu = MenuStatus.None;
			GH.SH.PlayClickButton();
         }
		 
		 
		  
		 // Logo and Credits are swapped so only one is on screen. The same bottom-left rect serves
		 // as the back button in the Credits case.
		 if(GUI.Button(new Rect(50, originalHeight - 125f, GH.HH.exitX, GH.HH.exitY), GH.HH.emptyButton, GH.HH.creditsButtonStyle))
         {
			// Go to credits menu
			
			ToggleLogo(false);
			ToggleCredits(true);
			currentMenu =  MenuStatus.Credits;
			GH.SH.PlayClickButton();
         }  
         if(GUI.Button(new Rect(originalWidth / 2 - GH.HH.exitX / 2f, originalHeight / 2 + 200f, GH.HH.exitX, GH.HH.exitY), GH.HH.emptyButton, GH.HH.exitButtonStyle))
         {
			// Exit game
			GH.SH.PlayClickButton();
			Application.Quit();
         }
         
         break;
         
		  case MenuStatus.Credits:
		
		 if(GUI.Button(new Rect(50, originalHeight - 125, GH.HH.exitX, GH.HH.exitY), GH.HH.emptyButton, GH.HH.creditsButtonStyle))
         {
			// Back to main menu
			ToggleLogo(true);
			ToggleCredits(false);
			currentMenu =  MenuStatus.Main;
			GH.SH.PlayClickButton();
        }
        
         break;
		
		case MenuStatus.Pause:
		 		
		 if(GUI.Button(new Rect(originalWidth / 2 - GH.HH.contX / 2f, originalHeight / 2, GH.HH.contX, GH.HH.contY), GH.HH.emptyButton, GH.HH.resumeButtonStyle))
         {
			// Continue
			GH.SH.PlayClickButton();
			// Resuming goes through PauseGame(false), which returns to None, not to an earlier
			// menu, and re-enables piece movement.
			PauseGame(false); 
         }
         
         if(GUI.Button(new Rect(originalWidth / 2 - GH.HH.exitX / 2f, originalHeight / 2 + 100f, GH.HH.exitX, GH.HH.exitY), GH.HH.emptyButton, GH.HH.goToMainButtonStyle))
         {
			// go to main
			GH.SH.PlayClickButton();
			GoToMainMenu();
         }
         
         break;
		
		 default:
		 Debug.LogWarning ("The switch in MenuHandler is out of bounds!");
	     break;
		}
		
		// Clear after we are done
        GUI.matrix = Matrix4x4.identity;
	}
	
	/// <summary>
	/// The running sequence is ended and the level parts removed only when they exist. HUD and
	/// backgrounds are cleared before the logo is shown. Pass false to leave the camera where it
	/// is.
	/// </summary>
	public void GoToMainMenu (bool setPosition = true)
	{	
		if (GH.TH.currentSeq != null)
		{
			GH.TH.currentSeq.GetComponent<BaseSequence>().EndSequence();
		}
	
		if (GH.LH.CurrentLevel != null)
		{
			GH.LH.RemoveLevelParts();
		}
	
		GH.HH.ShowAllHud(false);
		GH.BH.RemoveBackgrounds();
	
		currentMenu = MenuStatus.Main;
		
		ToggleLogo(true);
		
		if (setPosition)
			GH.CH.SetCamAtIntroPosition();
		
		Debug.Log ("GOING TO MAIN MENU");
		
	}
	
	public void PauseGame (bool enable = true)
	{
		if (enable)
		{	
			currentMenu = MenuStatus.Pause;
			GH.IH.CanMovePieces = false;
			// Pausing also deselects any selected piece once moves are blocked.
			GH.IH.DeselectPiece();
		}
		else
		{
			currentMenu = MenuStatus.None;
			GH.IH.CanMovePieces = true;
		}
	}
	
	// Instantiate the logo
	public void ToggleLogo(bool enable = true)
	{
		// Both toggles act only on a change of state, so repeated calls neither duplicate nor
		// double-destroy. The field is set to null after Destroy, so the next enable instantiates
		// again.
		if (enable && Logo == null)  
		{	 	
			
			Logo = Instantiate(Resources.Load("Logo")) as GameObject;
			Logo.transform.position = logoPos;
			
		}
		else if (!enable && Logo != null)
		{
			Destroy (Logo);
			Logo = null;
		}
		
	}
	
	// Instantiate the credits
	public void ToggleCredits(bool enable = true)
	{
		if (enable && Credits == null)  
		{	 	
			Credits = Instantiate(Resources.Load("Menu/Credits")) as GameObject;
			
			Credits.transform.position = creditsPos;
			
		}
		else if (!enable && Credits != null)
		{
			Destroy (Credits);
			Credits = null;
		}
		
	}
}
