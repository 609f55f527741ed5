using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// Hands each point of the story on to the scenery: spawns its idle and one-off art through the
/// spawners beside it and sets every scenery effect's stage.
/// </summary>
public class BackgroundHandler : MonoBehaviour {

	public GameHandler GH;
	
	protected List<GameObject> backgrounds = new List<GameObject>();
	
	/// <summary>
	/// Returns true when a one-off animation was spawned, so the caller waits for it.
	/// </summary>
	public bool TransitionTo (int world, int level) {
		GameObject idle = GetComponent<InstantiateObject>().DoAnimation(world, level);
		GameObject anim = GetComponent<InstantiateOnce>().DoAnimation(world, level);
		if (idle != null) {
			backgrounds.Add(idle);
		}
		if (anim != null) {
			backgrounds.Add(anim);
		}
		foreach (BaseAnim effect in FindObjectsOfType(typeof(BaseAnim))) {
			SetStage(effect, world, level - 1);
		}
		return anim != null;
	}
	
	// World one's stages One to Five follow levels 2 to 6; world two's Zero to Four levels 1 to 5.
	protected void SetStage (BaseAnim effect, int world, int stage) {
		if (world == 1) {
			switch (stage) {
			case 1: effect.EndLevelOne(); break;
			case 2: effect.EndLevelTwo(); break;
			case 3: effect.EndLevelThree(); break;
			case 4: effect.EndLevelFour(); break;
			case 5: effect.EndLevelFive(); break;
			}
		} else if (world == 2) {
			switch (stage) {
			case 0: effect.W2EndLevelZero(); break;
			case 1: effect.W2EndLevelOne(); break;
			case 2: effect.W2EndLevelTwo(); break;
			case 3: effect.W2EndLevelThree(); break;
			case 4: effect.W2EndLevelFour(); break;
			}
		}
	}
	
	public void RemoveBackgrounds () {
		foreach (GameObject background in backgrounds) {
			Destroy(background);
		}
		backgrounds.Clear();
	}
}
