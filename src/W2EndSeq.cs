/*
 * Plays a two-text sequence. Counter advances unless canContinue is set, and the background and
 * both texts fade by Start's timetable. The counter halts at hideFirstText until allTextIsShown is
 * true. When counter reaches endSeqTime, EndSequence hides the panel and asks LH to start the
 * finale.
 */
using UnityEngine;

public class W2EndSeq : BaseSequence {
	
	public override void Start () {
		base.Start();
		
		HH.ShowAllHud(false);
		
		// With these values the background goes black from 2, text one runs 5 to 15 and text two
		// 12 to 16, the background is normal at 17 and the sequence ends at 21.
		showFirstText = 5;
		showSecondText = 12;
		hideFirstText = 15;
		hideSecondText = hideFirstText + 1;
		fadeToNormalTime = hideSecondText + 1;
		endSeqTime = fadeToNormalTime + 4;
		fadeBackgroundTime = 2;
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
		
		// While allTextIsShown is false the counter holds at about 15 s. Text one fades out only
		// after allTextIsShown is true.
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
		TH.ShowWorldTwoEnd(false);
		TH.GH.LH.StartFinale();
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
		textOne = Resources.Load("TextAssets/W2/W2EndText") as TextAsset;
		textTwo = Resources.Load("TextAssets/W2/W2EndText2") as TextAsset;
	}
}
