using UnityEngine;

/// <summary>
/// A story screen: two texts fading in and out on a timeline, the background darkened behind
/// them, and a Continue button while canContinue is set. TextHandler forwards Update and OnGUI.
/// </summary>
public class BaseSequence : MonoBehaviour {

	public TextHandler TH;
	public HudHandler HH;
	
	protected float counter = 0;
	protected bool canContinue = false;
	protected bool allTextIsShown = false;
	
	// The timeline, in seconds
	protected float showFirstText;
	protected float showSecondText;
	protected float hideFirstText;
	protected float hideSecondText;
	protected float fadeToNormalTime;
	protected float endSeqTime;
	protected float fadeBackgroundTime;
	// Text alpha change per second
	protected float fadeSpeedText = 0.5f;
	
	// The 1280x720 layout the menus use
	protected float originalWidth = 1280;
	protected float originalHeight = 720;
	
	protected float textOneLeft;
	protected float textOneTop;
	protected float textOneSizeX;
	protected float textOneSizeY;
	protected float textTwoLeft;
	protected float textTwoTop;
	protected float textTwoSizeX;
	protected float textTwoSizeY;
	
	public GUIStyle textStyleOne;
	public GUIStyle textStyleTwo;
	
	protected TextAsset textOne;
	protected TextAsset textTwo;
	
	protected GameObject fadeObject;
	
	public virtual void Start () {
		HH = TH.GH.HH;
		LoadTextFiles();
		textStyleOne = new GUIStyle();
		textStyleTwo = new GUIStyle();
		InitiateTextStyle(ref textStyleOne);
		InitiateTextStyle(ref textStyleTwo);
		
		textOneSizeX = 1000;
		textOneSizeY = 200;
		textTwoSizeX = 1000;
		textTwoSizeY = 200;
		textOneLeft = (originalWidth / 2) - 500;
		textOneTop = 100;
		textTwoLeft = (originalWidth / 2) - 500;
		textTwoTop = (originalHeight / 2);
	}
	
	public virtual void UpdateSeq () {
	}
	
	/// <summary>
	/// Scales the layout to the screen (the screens reset GUI.matrix after their labels) and draws
	/// the Continue button; a click lets the paused clock run on.
	/// </summary>
	public virtual void UpdateGUI () {
		Matrix4x4 matrix = Matrix4x4.identity;
		matrix.SetTRS(new Vector3(1,1,1), Quaternion.identity, new Vector3(Screen.width / originalWidth, Screen.height / originalHeight, 1));
		GUI.matrix = matrix;
		
		if (canContinue) {
			if (GUI.Button(new Rect(originalWidth - 250, originalHeight - 125, HH.contX, HH.contY), HH.emptyButton, HH.continueButtonStyle)) {
				TH.GH.SH.PlayClickButton();
				allTextIsShown = true;
				canContinue = false;
			}
		}
	}
	
	public virtual void EndSequence () {
		if (fadeObject != null) {
			Destroy(fadeObject);
		}
	}
	
	public virtual void LoadTextFiles () {
	}
	
	// The screen darkens behind the text
	public void FadeToBlack () {
		if (fadeObject == null) {
			fadeObject = Instantiate(Resources.Load("FadeBG")) as GameObject;
		}
		fadeObject.GetComponent<FadeBG>().fadeIn = true;
	}
	
	public void FadeToNormal () {
		if (fadeObject != null) {
			fadeObject.GetComponent<FadeBG>().fadeIn = false;
		}
	}
	
	public void FadeTextColor (ref GUIStyle style, float speed, bool fadeIn) {
		Color color = style.normal.textColor;
		color.a = Mathf.Clamp01(color.a + (fadeIn ? speed : -speed) * Time.deltaTime);
		style.normal.textColor = color;
	}
	
	// Text starts invisible
	public void InitiateTextStyle (ref GUIStyle style) {
		style.normal.textColor = new Color(1, 1, 1, 0);
	}
}
