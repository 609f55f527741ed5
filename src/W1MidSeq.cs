/*
 * Plays a two-text sequence. Counter runs unless canContinue is set, and the background and both
 * texts fade by Start's timetable. The count stops at hideFirstText until allTextIsShown is true.
 * At endSeqTime, EndSequence hides the panel through TH.ShowWorldOneMid and has LH load the next
 * level after 0.1.
 */
using UnityEngine;

public class W1MidSeq : BaseSequence {
	
	public override void Start () {
		base.Start();
		HH.ShowAllHud(false);
		
		// With these values the background goes black from 0, text one runs 2 to 14 and text two
		// 11 to 15, the background is normal at 16 and the sequence ends at 20.
		showFirstText = 2;
		showSecondText = 11;
		hideFirstText = 14;
		hideSecondText = hideFirstText + 1;
		fadeToNormalTime = hideSecondText + 1;
		endSeqTime = fadeToNormalTime + 4;
		fadeBackgroundTime = 0;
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
		
		// Until allTextIsShown is true the counter is frozen at about 14 s. After that, the else
		// branch fades text one out.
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
		
		TH.ShowWorldOneMid(false);
		TH.GH.LH.StartLoadNextLevel(0.1f);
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
		textOne = Resources.Load("TextAssets/W1/W1MidText") as TextAsset;
		textTwo = Resources.Load("TextAssets/W1/W1MidText2") as TextAsset;
	}
}
