/*
 * Plays a two-text sequence. Counter advances unless canContinue is set, and the background and
 * texts fade by the timetable Start fixes. The count halts at hideFirstText until allTextIsShown
 * is true. At endSeqTime, EndSequence logs, hides the panel through TH.ShowWorldTwoIntro and calls
 * LH.ResetAtWorldTwo to load the level.
 */
using UnityEngine;

public class W2IntroSeq : BaseSequence {
	
	public override void Start () {
		base.Start();

		HH.ShowAllHud(false);
		
		// With these values the background goes black from 2, text one runs 5 to 15 and text two
		// 13 to 16, the background is normal at 17 and the sequence ends at 21.
		showFirstText = 5;
		showSecondText = 13;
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
		
		// Until allTextIsShown is true the counter stays at about 15 s. Only then does the else
		// branch fade text one out.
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
		Debug.Log("Ending W2 intro seq and loading level");
		base.EndSequence();
		TH.ShowWorldTwoIntro(false);	
		TH.GH.LH.ResetAtWorldTwo();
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
		textOne = Resources.Load("TextAssets/W2/W2IntroText") as TextAsset;
		textTwo = Resources.Load("TextAssets/W2/W2IntroText2") as TextAsset;
	}
}
