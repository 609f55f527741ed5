using UnityEngine;
using Xunit;

// Scripts that the scene's art carries, put on objects here as BackgroundTest puts scenery.
public class SceneScriptTest : GameTest
{
	[Fact]
	public void ThePictureShowsOnlyWhileNAndEAreHeldTogether()
	{
		GameObject picture = new GameObject("Picture");
		picture.AddComponent<SpriteRenderer>();
		picture.AddComponent<NEeasterScript>();
		Engine.Frame();
		Assert.False(picture.renderer.enabled);
		Engine.Keys(KeyCode.N, KeyCode.E);
		Assert.True(picture.renderer.enabled);
		Engine.Keys(KeyCode.N);
		Assert.False(picture.renderer.enabled);
	}

	[Fact]
	public void ADragCarriesANonKinematicBodyAndLeavesAKinematicOne()
	{
		new GameObject("Dragger").AddComponent<AddForce>();
		GameObject box = new GameObject("Box");
		box.AddComponent<BoxCollider>();
		Rigidbody body = box.AddComponent<Rigidbody>();
		box.transform.position = new Vector3(1, 0, 0);

		// Grabbed at (1.25, 0.25), a quarter off the centre, and let go at (2.25, 1.25).
		body.isKinematic = true;
		Engine.Press(730, 378);
		Engine.Move(802, 450);
		Engine.Release(802, 450);
		Assert.Equal(new Vector3(1, 0, 0), box.transform.position);

		body.isKinematic = false;
		Engine.Press(730, 378);
		Engine.Move(802, 450);
		Engine.Release(802, 450);
		Assert.Equal(new Vector3(2, 1, 0), box.transform.position);
		// The rotation is frozen only while the body is held.
		Assert.False(body.freezeRotation);
	}
}
