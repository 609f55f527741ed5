using UnityEngine;
using System.Reflection;

/// <summary>
/// The start: makes and wires the handlers as the scene would, then opens the main menu.
/// </summary>
public class GameHandler : MonoBehaviour {

	public CameraHandler CH;
	public LevelHandler LH;
	public TextHandler TH;
	public MenuHandler MH;
	public HudHandler HH;
	public InputHandler IH;
	public SoundHandler SH;
	public BackgroundHandler BH;
	
	void Awake () {
		LH = gameObject.AddComponent<LevelHandler>();
		IH = gameObject.AddComponent<InputHandler>();
		HH = gameObject.AddComponent<HudHandler>();
		// The story screens draw before the menus, so a screen the Begin button opens starts
		// before it is first drawn.
		TH = gameObject.AddComponent<TextHandler>();
		MH = gameObject.AddComponent<MenuHandler>();
		BH = gameObject.AddComponent<BackgroundHandler>();
		gameObject.AddComponent<InstantiateObject>();
		gameObject.AddComponent<InstantiateOnce>();
		CH = Camera.main.gameObject.AddComponent<CameraHandler>();
		
		// TurnSpace finds the sounds by this object's name; each source sits on a child named
		// after its field.
		SH = new GameObject("SoundHandler").AddComponent<SoundHandler>();
		foreach (FieldInfo field in typeof(SoundHandler).GetFields()) {
			if (field.FieldType == typeof(AudioSource)) {
				GameObject source = new GameObject(field.Name);
				source.transform.parent = SH.transform;
				field.SetValue(SH, source.AddComponent<AudioSource>());
			}
		}
		
		LH.GH = this;
		IH.GH = this;
		IH.HH = HH;
		HH.GH = this;
		HH.IH = IH;
		MH.GH = this;
		TH.GH = this;
		BH.GH = this;
	}
	
	void Start () {
		MH.GoToMainMenu();
	}
	
	public void StartGame () {
		TH.ShowIntroduction();
		SH.PlayWorld1Music();
	}
}
