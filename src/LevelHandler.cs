/*
 * Tracks the world and level numbers, and builds, clears and advances levels. A level is a new
 * GameObject named CurrentLevel with a component added by the name W{world}L{level}.
 * StartWinAnimation runs StartWinSequence, which animates spaces and pieces away and then calls
 * WinLevel. WinLevel either calls a GH.TH Show method at fixed levels or starts LoadNextLevel,
 * which increments the level and ends in ChangeLevel. ChangeLevel re-enables the HUD flags and
 * piece input that the win animation turned off.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
 
public class LevelHandler : MonoBehaviour {
	public GameObject CurrentLevel;
	public GameHandler GH;
	
	public int currentLevelNum;
	public int currentWorldNum;
	public int numOfLevelsW1;
	public int numOfLevelsW2;
	
	public float normalSpaceAnimTime = 1;
	public float winSpaceAnimTime = 2.5f;
	/// <summary>
	/// Levels after which WinLevel calls the mid sequence instead of loading the next level: level
	/// 4 in world 1 and level 3 in world 2.
	/// </summary>
	protected int W1MidSeqAtLevel = 4;
	protected int W2MidSeqAtLevel = 3;
			
	/// <summary>
	/// Overrides inspector values: each run starts at world 1, level 1, with six levels per world.
	/// </summary>
	public void Start () {
		currentLevelNum = 1;
		currentWorldNum = 1;
		numOfLevelsW1 = 6;
		numOfLevelsW2 = 6;
	}
	
	public void WinLevel(){
		
		RemoveLevelParts();
		// The mid checks come first. With six levels per world, winning level 6 of world 1 calls
		// ShowWorldOneEnd. In these four cases this method loads no next level.
		if(currentLevelNum == W1MidSeqAtLevel && currentWorldNum == 1){
			GH.TH.ShowWorldOneMid (true);
		}else if(currentLevelNum == numOfLevelsW1 && currentWorldNum == 1){
			GH.TH.ShowWorldOneEnd(true);
		}else if(currentLevelNum == W2MidSeqAtLevel && currentWorldNum == 2){
			GH.TH.ShowWorldTwoMid (true);
		}else if(currentLevelNum == numOfLevelsW2 && currentWorldNum == 2){
			GH.TH.ShowWorldTwoEnd (true);
		}else{
			StartLoadNextLevel(0.1f);
		}
	}	
	
	/// <summary>
	/// Only level 1 of world 2 has an intro; returning true makes WinWorld skip ChangeLevel.
	/// </summary>
	public bool CheckForWorldIntro(){
		if(currentLevelNum == 1){
			if(currentWorldNum == 2){
				GH.TH.ShowWorldTwoIntro(true);
				return true;
			}else{
				return false;
			}
		}else{
			return false;
		}
	}
	
	public void StartLoadNextLevel(float time = 0f){
		StartCoroutine(LoadNextLevel(time));
	}
	
	IEnumerator LoadNextLevel(float time = 0f){
		yield return new WaitForSeconds (time);
		// Example: finishing level 6 of world 1 raises the count to 7, which exceeds
		// numOfLevelsW1, so WinWorld runs after 25 seconds. Past the last level of world 2,
		// nothing loads.
		currentLevelNum++;
		if(currentLevelNum > numOfLevelsW1 && currentWorldNum == 1){
			GH.BH.TransitionTo(currentWorldNum, currentLevelNum);			
			StartCoroutine(DelayNextWorld(25));
		}else{
			if(currentLevelNum > numOfLevelsW2 && currentWorldNum == 2){
				yield break;
			}else{
				// When TransitionTo returns true, this component's running coroutines are stopped
				// and the level loads after 20 seconds instead of at once.
				bool makeTrans = GH.BH.TransitionTo(currentWorldNum, currentLevelNum);
				if(makeTrans == true){
					Debug.Log ("We are doing a transition, now waiting for 25 to load next level");
					StopAllCoroutines();
					StartCoroutine(DelayNextLevel(20));
				}else{
					ChangeLevel(currentWorldNum, currentLevelNum);
				}
			}
		}
	}
	
	IEnumerator DelayNextWorld(float time = 0){
		yield return new WaitForSeconds (time);
		WinWorld();
	}
	
	IEnumerator DelayNextLevel (float time = 0){
		Debug.Log("Started DelayNextLevel");
		yield return new WaitForSeconds (time);
		ChangeLevel(currentWorldNum, currentLevelNum);
	}
	
	/// <summary>
	/// Moves to level 1 of the next world; ChangeLevel runs only when CheckForWorldIntro shows no
	/// intro.
	/// </summary>
	public void WinWorld(){		
		currentLevelNum = 1;
		currentWorldNum++;
		bool isIntro = CheckForWorldIntro();
		if(isIntro == true){
			return;
		}
		if(isIntro == false){
			ChangeLevel(currentWorldNum, currentLevelNum);
		}
		
	}
	
	//this will change the level
	public void ChangeLevel(int curWorld, int curLev){
		currentLevelNum = curLev;
		currentWorldNum = curWorld;
		Debug.Log("Loading Level: " + curLev + ", World: " + curWorld);
		
		//Destroy the CurrentLevel to make way
		if(CurrentLevel != null){
			// Destroy takes effect at the end of the frame, so the old and new CurrentLevel
			// objects briefly exist side by side.
			Destroy(CurrentLevel);
		}
		//Create a new level
		CurrentLevel = new GameObject("CurrentLevel");
		//Format the string for the Level to add
		string nextLev = "W"+curWorld+"L"+curLev;
		//Add it to the new level gameobject
		CurrentLevel.AddComponent(nextLev);	
		
		//check if the levelscript added properly
		if(CurrentLevel.GetComponent<BaseLevel>() != null){
			// The back-reference to this handler is set only when the added component is a
			// BaseLevel.
			SetLevelHandlerRef();
		}
		
		GH.SH.PlayLevelSpawn();
	
		GH.HH.ShowAllHud(true);
		GH.IH.CanMovePieces = true;
	}
	
	private void SetLevelHandlerRef(){
		CurrentLevel.GetComponent<BaseLevel>().LH = this;
	}
	
	public void RemoveLevelParts(){
		// Removes the level's pieces and spaces; the CurrentLevel object itself stays until the
		// next ChangeLevel destroys it.
		CurrentLevel.GetComponent<BaseLevel>().RemovePieces();
		CurrentLevel.GetComponent<BaseLevel>().RemoveSpaces();
	}
	
	/// <summary>
	/// Locks input and hides the HUD for the sequence; ChangeLevel undoes both. The coroutine is
	/// started by name so it can be stopped by that name.
	/// </summary>
	public void StartWinAnimation(){
		GH.IH.CanMovePieces = false;
		GH.HH.ShowAllHud(false);
		GH.SH.PlayLevelWin();
		StartCoroutine("StartWinSequence");
	}
	
	IEnumerator StartWinSequence(){

		GameObject[,] listOfPieces = CurrentLevel.GetComponent<BaseLevel>().Pieces;
		GameObject[,] listOfSpaces = CurrentLevel.GetComponent<BaseLevel>().Grid;
		GameObject winSpace = null;
		
		//find the winspace so that it can be removed last
		for (int i = 0; i < listOfSpaces.GetLength(0); i++){
			for (int j = 0; j < listOfSpaces.GetLength(1); j++){
				GameObject space = listOfSpaces[i,j];
				if(space.GetComponent<BaseSpace>().isWin == true){
					winSpace = space;
				}
			}
		}
		//then do the rest of the spaces
		for (int i = 0; i < listOfSpaces.GetLength(0); i++){
			for (int j = 0; j < listOfSpaces.GetLength(1); j++){
				GameObject space = listOfSpaces[i,j];
				if(space.GetComponent<BaseSpace>().isWin == false){
					space.GetComponent<BaseSpace>().RemoveAnim(winSpace);
				}
			}
		}
		
		GH.IH.DeselectPiece();
		// Spaces animate for normalSpaceAnimTime (1 s by default) before the win space and the
		// pieces start theirs. WinLevel follows after winSpaceAnimTime (2.5 s), about 3.5 s in
		// total.
		yield return new WaitForSeconds(normalSpaceAnimTime);
		winSpace.GetComponent<BaseSpace>().RemoveAnim(null);
		
		for (int i = 0; i < listOfPieces.GetLength(0); i++){
			for (int j = 0; j < listOfPieces.GetLength(1); j++){
				GameObject piece = listOfPieces[i,j];
				if(piece != null){
					piece.GetComponent<BasePiece>().RemoveAnim();
				}
			}
		}
		
		yield return new WaitForSeconds(winSpaceAnimTime);
		WinLevel();
		StopCoroutine("StartWinSequence");
	}
	
	public void ResetAtFirstLevel(){
		currentLevelNum = 1;
		currentWorldNum = 1;
		ChangeLevel(currentWorldNum, currentLevelNum);
	}
	
	public void ResetAtWorldTwo(){
		currentLevelNum = 1;
		currentWorldNum = 2;
		ChangeLevel(currentWorldNum, currentLevelNum);
	}
	
	/// <summary>
	/// Clears the board and reloads the same world and level through DelayNextLevel after 0.1 s,
	/// because the numbers are left unchanged.
	/// </summary>
	public void ResetCurrentLevel(){
		if(CurrentLevel != null){
			RemoveLevelParts ();
			StartCoroutine(DelayNextLevel(0.1f));
		}
	}
	
	public void StartFinale(){
		GH.TH.ShowFinale (true);
	}
}
