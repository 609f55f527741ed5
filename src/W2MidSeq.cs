/*
 * Plays a two-text sequence. Counter advances unless canContinue is set, and the background and
 * texts fade by Start's timetable. The counter halts at hideFirstText until allTextIsShown is
 * true. At endSeqTime, EndSequence hides the panel through TH.ShowWorldTwoMid and asks LH to load
 * the next level after 0.1.
 */
using UnityEngine;

public class W2MidSeq : BaseSequence {
	
	public override void Start () {
		base.Start();

		HH.ShowAllHud(false);

		// With these values text one runs 1 to 10 and text two 8 to 11, while the background goes
		// black only from 2, after text one has begun. The background is normal at 12 and the
		// sequence ends at 16.
		showFirstText = 1;
		showSecondText = 8;
		hideFirstText = 10;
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
		
		// While allTextIsShown is false the counter holds at about 10 s. Text one fades out only
		// once allTextIsShown is true.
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
		TH.ShowWorldTwoMid(false);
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
		textOne = Resources.Load("TextAssets/W2/W2MidText") as TextAsset;
		textTwo = Resources.Load("TextAssets/W2/W2MidText2") as TextAsset;
	}
}
