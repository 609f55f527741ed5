/*
 * Plays the two-text introduction. UpdateSeq advances counter except while canContinue is set and
 * fades the background and both texts by the timetable Start fixes. Once counter reaches
 * endSeqTime it calls EndSequence, which hides the introduction and resets at the first level.
 */
using UnityEngine;

public class IntroSeq : BaseSequence {

	public override void Start () {
		base.Start();

		HH.ShowAllHud(false);

		// With these values the background goes black from 13, text one runs 14 to 22 and text two
		// 20 to 23, the background is normal at 24 and the sequence ends at 28.
		showFirstText = 14;
		showSecondText = 20;
		hideFirstText = 22;
		hideSecondText = hideFirstText + 1;
		fadeToNormalTime = hideSecondText + 1;
		endSeqTime = fadeToNormalTime + 4;
		fadeBackgroundTime = 13;
	}
	
	public override void UpdateSeq () {
		base.UpdateSeq();

		if(!canContinue) {
			counter += Time.deltaTime;
		}

		//Background transition
		if(counter >= fadeBackgroundTime && counter < fadeToNormalTime) {
			FadeToBlack();
		}
		if(counter >= fadeToNormalTime) {
			FadeToNormal();
		}

		if(counter >= showFirstText && counter < hideFirstText) {
			FadeTextColor(ref textStyleOne, fadeSpeedText, true);
		}
		if(counter >= showSecondText && counter < hideSecondText) {
			FadeTextColor(ref textStyleTwo, fadeSpeedText, true);
		}

		// While allTextIsShown is false this holds the counter at about 22 s. Text one fades out
		// through the else branch only once allTextIsShown is true.
		if (counter >= hideFirstText && !allTextIsShown) {
			canContinue = true;
		}
		else if (counter >= hideFirstText) {
			FadeTextColor(ref textStyleOne, fadeSpeedText, false);
		}

		if(counter >= hideSecondText) {
			FadeTextColor(ref textStyleTwo, fadeSpeedText, false);
		}

		if(counter >= endSeqTime) {
			EndSequence();
		}
	}

	public override void EndSequence ()
	{
		base.EndSequence();
		TH.ShowIntroduction(false);
		TH.GH.LH.ResetAtFirstLevel();
	}
	
	public override void UpdateGUI ()
	{
		base.UpdateGUI();
		GUI.Label(new Rect(textOneLeft, textOneTop, textOneSizeX, textOneSizeY), textOne.text, textStyleOne);
		GUI.Label(new Rect(textTwoLeft, textTwoTop, textTwoSizeX, textTwoSizeY), textTwo.text, textStyleTwo);
		
		GUI.matrix = Matrix4x4.identity;
	}

	public override void LoadTextFiles ()
	{
		Debug.Log("Loading .txt files");
		textOne = Resources.Load("TextAssets/W1/IntroText") as TextAsset;
		textTwo = Resources.Load("TextAssets/W1/IntroText2") as TextAsset;
	}
}
