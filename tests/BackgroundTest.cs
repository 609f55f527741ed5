/*
 * A Tree set to be destroyed is still there once W1L3 is open and gone a second later, and a Leaf
 * with W2FadeOutObjectOne is opaque on W2L1 but below 0.6 alpha a second after the next load
 * starts. The end cinematic puts the camera past z 0 with a field of view over 10, and Go to main
 * restores z -10 and 60.
 */
using UnityEngine;
using Xunit;

public class BackgroundTest : GameTest
{
	[Fact]
	public void LeavingALevelSetsTheStageTheSceneryWaitsFor()
	{
		GameObject tree = new GameObject("Tree");
		tree.AddComponent<DestroyObjectOne>().willDestroy = true;
		GameObject leaf = new GameObject("Leaf");
		leaf.AddComponent<SpriteRenderer>();
		leaf.AddComponent<W2FadeOutObjectOne>();

		Open(1, 2);
		GH.LH.StartLoadNextLevel();
		Engine.Run(9.5f);
		Assert.Equal("W1L3", Level.GetType().Name);
		Assert.True(GameObject.Find("Tree") != null);
		Engine.Run(1);
		Assert.True(GameObject.Find("Tree") == null);

		Open(2, 1);
		Engine.Run(1);
		Assert.Equal(1f, leaf.renderer.material.color.a);
		GH.LH.StartLoadNextLevel();
		Engine.Run(1);
		Assert.True(leaf.renderer.material.color.a < 0.6f);
	}

	[Fact]
	public void TheEndCinematicOpensTheViewAndMovesOnUntilGoToMain()
	{
		Camera cam = Camera.main;
		BeginToFirstLevel();
		GH.CH.StartEndCinematic();
		Engine.Run(1);
		Assert.True(cam.fieldOfView > 10);
		Assert.True(cam.transform.position.z > 0);

		Engine.Keys(KeyCode.Escape);
		Click("button goToMainButtonStyle");
		Engine.Run(1);
		Assert.Equal(new Vector3(0, 0, -10), cam.transform.position);
		Assert.Equal(60f, cam.fieldOfView);
	}
}
