/*
 * Plays the timed four-text finale. Start lays out four centred label boxes and a timetable in
 * seconds. UpdateSeq advances counter while SequenceIsActive is set and fades the background and
 * each text by that timetable, and UpdateGUI draws the texts and a continue button. Each time a
 * text's hide time passes, currentTextNum moves to that stage; if the stage is not yet marked in
 * TextsClicked, canContinueEnd is raised and UpdateGUI halts the counter until the button is
 * pressed. At endSeqTime, EndSequence hands over to the end cinematic and shows the logo.
 */
using UnityEngine;

public class FinaleSeq : BaseSequence {

	protected TextAsset textThree;
	protected TextAsset textFour;
	
	protected bool SequenceIsActive = false;

	/// <summary>
	/// Indexed by currentTextNum (0 to 4). Entry 0 starts true, so no button appears before the
	/// first text has hidden; each other entry turns true when continue is pressed at that stage.
	/// </summary>
	protected bool[] TextsClicked = {true, false, false, false, false};

	protected bool canContinueEnd = false;
	//END GAME SEQUENCE

	protected float showThirdText;
	protected float showFourthText;
	protected float hideThirdText;
	protected float hideFourthText;
	/// <summary>
	/// Index of the latest stage whose hide time has passed; it stays 0 until hideFirstText.
	/// </summary>
	protected int currentTextNum = 0;

	//Position variables
	protected float textThreeLeft;
	protected float textThreeTop;
	protected float textThreeSizeX;
	protected float textThreeSizeY;
	
	protected float textFourLeft;
	protected float textFourTop;
	protected float textFourSizeX;
	protected float textFourSizeY;

	public GUIStyle textStyleThree;
	public GUIStyle textStyleFour;
	
	protected float fadeToBlackSecond;
	protected float fadeToNormalSecond;
	
	// Use this for initialization
	public override void Start () {
		base.Start();
		
		HH.ShowAllHud(false);
		//Establishing text position
		textOneSizeX = 1000;
		textOneSizeY = 300;
		textTwoSizeX = 1000;
		textTwoSizeY = 300;
		textThreeSizeX = 1000;
		textThreeSizeY = 300;
		textFourSizeX = 1000;
		textFourSizeY = 300;

		// Each left edge is originalWidth / 2 - 500, which is half of the 1000 width, so every box
		// is centred horizontally.
		textOneLeft = (originalWidth / 2) - 500;
		textOneTop = 100;
		textTwoLeft = (originalWidth / 2) - 500;
		textTwoTop = 150;
		textThreeLeft = (originalWidth / 2) - 500;
		// The third box's top is 150 above centre, half its 300 height, so it is centred
		// vertically; the fourth box starts 200 lower.
		textThreeTop = (originalHeight / 2) - 150;
		textFourLeft = (originalWidth / 2) - 500;
		textFourTop = (originalHeight / 2) + 50;

		// With these values the background goes black from 11, text one runs 13 to 17 and text two
		// 19 to 23, the background is normal at 24 and black again at 40, text three runs 41 to 45
		// and text four 48 to 52, the background is normal at 53 and the sequence ends at 57.
		// These are seconds of active counting only.
		showFirstText = 13;
		hideFirstText = showFirstText + 4;
		showSecondText = 19;
		hideSecondText = showSecondText + 4;
		showThirdText = 41;
		showFourthText = 48;
		hideThirdText = showThirdText + 4;
		hideFourthText = showFourthText + 4;
		fadeBackgroundTime = 11;
		fadeToNormalTime = hideSecondText + 1;
		fadeToBlackSecond = showThirdText - 1;
		fadeToNormalSecond = hideFourthText + 1;
		endSeqTime = fadeToNormalSecond + 4;

		textStyleThree = new GUIStyle();
		textStyleFour = new GUIStyle();
		InitiateTextStyle(ref textStyleThree);
		InitiateTextStyle(ref textStyleFour);
		SequenceIsActive = true;
	}
	
	// Update is called once per frame
	public override void UpdateSeq () {
		base.UpdateSeq();
		//Background transition
		if(counter >= fadeBackgroundTime && counter < fadeToNormalTime) {
			// The background checks sit before the SequenceIsActive test, so the fades keep
			// running while the counter is paused.
			FadeToBlack();
		}
		// This window stops at fadeToBlackSecond - 1, which is 39 with Start's values, so from 39
		// to 40 neither fade is called.
		if(counter >= fadeToNormalTime && counter < fadeToBlackSecond - 1) {
			FadeToNormal();
		}
		if(counter >= fadeToBlackSecond && counter < fadeToNormalSecond) {
			FadeToBlack();
		}
		if(counter >= fadeToNormalSecond) {
			FadeToNormal();
		}

		// Counting happens only here, so clearing SequenceIsActive in UpdateGUI freezes the whole
		// text timetable.
		if(SequenceIsActive) {
			counter += Time.deltaTime;
			
			if(counter >= showFirstText && counter < hideFirstText) {
				FadeTextColor(ref textStyleOne, fadeSpeedText, true);
			}
			if(counter >= showSecondText && counter < hideSecondText) {
				FadeTextColor(ref textStyleTwo, fadeSpeedText, true);
			}
			if(counter >= showThirdText && counter < hideThirdText) {
				FadeTextColor(ref textStyleThree, fadeSpeedText, true);
			}
			if(counter >= showFourthText && counter < hideFourthText) {
				FadeTextColor(ref textStyleFour, fadeSpeedText, true);
			}
			// These checks are not exclusive, so the last one that is true decides currentTextNum.
			// At counter 30, for example, the first two pass and the value ends at 2.
			if (counter >= hideFirstText) {
				currentTextNum = 1;
				FadeTextColor(ref textStyleOne, fadeSpeedText, false);
			}
			if(counter >= hideSecondText) {
				currentTextNum = 2;
				FadeTextColor(ref textStyleTwo, fadeSpeedText, false);
			}
			if(counter >= hideThirdText) {
				currentTextNum = 3;
				FadeTextColor(ref textStyleThree, fadeSpeedText, false);
			}
			if(counter >= hideFourthText) {
				currentTextNum = 4;
				FadeTextColor(ref textStyleFour, fadeSpeedText, false);
			}
			if(counter >= endSeqTime) { 
				EndSequence();
			}
			// This runs after the hide checks. On the frame counter passes 17, currentTextNum
			// becomes 1 and TextsClicked[1] is false, so the continue button is requested.
			if(!TextsClicked[currentTextNum]) {
				canContinueEnd = true;
			}
		}
	}
	
	public override void EndSequence() {
		// Runs the base ending first, then hides the panel through TH, starts the end cinematic
		// and turns the logo on.
		base.EndSequence();
		TH.ShowWorldTwoEnd(false);		
		TH.GH.CH.StartEndCinematic();
		TH.GH.MH.ToggleLogo(true);

		Debug.Log ("ENDING FINAL SEQ");
	}
	
	public override void UpdateGUI() {
		base.UpdateGUI();
		// Reads .text from all four assets, so LoadTextFiles must have set them before the first
		// GUI pass.
		GUI.Label(new Rect(textOneLeft, textOneTop, textOneSizeX, textOneSizeY), textOne.text, textStyleOne);
		GUI.Label(new Rect(textTwoLeft, textTwoTop, textTwoSizeX, textTwoSizeY), textTwo.text, textStyleTwo);
		GUI.Label(new Rect(textThreeLeft, textThreeTop, textThreeSizeX, textThreeSizeY), textThree.text, textStyleThree);
		GUI.Label(new Rect(textFourLeft, textFourTop, textFourSizeX, textFourSizeY), textFour.text, textStyleFour);

		//Continue Button
		if (canContinueEnd) {
			// This is reapplied on every GUI pass, so the sequence stays paused for as long as the
			// button is showing.
			SequenceIsActive = false;
			// The button sits 250 in from the right and 125 up from the bottom of the
			// original-size area.
			if(GUI.Button(new Rect(originalWidth - 250, originalHeight - 125, TH.GH.HH.contX, TH.GH.HH.contY), TH.GH.HH.emptyButton, TH.GH.HH.continueButtonStyle)) {
				if(currentTextNum == 2) {
					TH.GH.BH.TransitionTo(2, -2);
				}
				TH.GH.SH.PlayClickButton();
				// Resumes counting and marks this stage done, so the check in UpdateSeq does not
				// raise the button again for it.
				SequenceIsActive = true;
				canContinueEnd = false;
				TextsClicked[currentTextNum] = true;
			}
		}
		
		GUI.matrix = Matrix4x4.identity;
	}
	
	public override void LoadTextFiles ()
	{
		Debug.Log("Loading .txt files");
		// Paths are relative to a Resources folder. The as cast leaves a field null if the asset
		// is missing or is not a TextAsset.
		textOne = Resources.Load("TextAssets/Finale/FinText") as TextAsset;
		textTwo = Resources.Load("TextAssets/Finale/FinText2") as TextAsset;
		textThree = Resources.Load("TextAssets/Finale/FinText3") as TextAsset;
		textFour = Resources.Load("TextAssets/Finale/FinText4") as TextAsset;
	}
}
