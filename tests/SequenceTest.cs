/*
 * Drives the introduction, finale and world one middle sequences by clicking buttons and running
 * the engine for set seconds, then reads the screen listing to check fades, continue pauses and
 * the next level.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class SequenceTest : GameTest
{
	static float Alpha(string text)
	{
		string line = Screen().First(l => l.StartsWith("label") && l.Contains(text));
		// Takes the number after " alpha " up to the next space, so "alpha 0.5 ..." gives 0.5;
		// First throws if no label matches.
		return float.Parse(line.Split(" alpha ")[1].Split(' ')[0]);
	}

	[Fact]
	public void TheIntroductionDarkensFadesItsTextsInAndWaitsForContinue()
	{
		Click("button beginButtonStyle");
		Engine.Run(14.5f);
		Assert.True(Shows("object FadeBG(Clone)"));
		float early = Alpha("Introduction, first text");
		Engine.Run(1);
		Assert.True(Alpha("Introduction, first text") > early);

		Engine.Run(30);
		Assert.True(Shows("button continueButtonStyle"));
		// No level is loaded until continue is clicked.
		Assert.Null(GH.LH.CurrentLevel);
		Click("button continueButtonStyle");
		Assert.False(Shows("button continueButtonStyle"));
		Engine.Run(7);
		Assert.Equal("W1L1", Level.GetType().Name);
		Assert.False(Shows("object FadeBG(Clone)"));
	}

	[Fact]
	public void TheFinaleWaitsForContinueAfterEachOfItsFourTexts()
	{
		GH.LH.StartFinale();
		int pauses = 0;
		// At most 200 half-second steps, 100 seconds, until CH gets a CameraZoom.
		for (int s = 0; s < 200 && GH.CH.GetComponent<CameraZoom>() == null; s++)
		{
			if (Shows("button continueButtonStyle"))
			{
				// Five more seconds show the pause doesn't end by itself.
				Engine.Run(5);
				Assert.True(Shows("button continueButtonStyle"));
				Click("button continueButtonStyle");
				pauses++;
			}
			Engine.Run(0.5f);
		}
		Assert.Equal(4, pauses);
		Assert.True(Shows("object Logo(Clone)"));
	}

	[Fact]
	public void AfterTheMiddleScreenOfWorldOneTheNextLevelOpens()
	{
		Open(1, 4);
		int[][] moves = { new[] {1,3,2,3}, new[] {3,2,3,1}, new[] {5,3,5,0}, new[] {5,0,4,0}, new[] {4,0,3,1}, new[] {3,1,2,0} };
		foreach (int[] m in moves) Move(m[0], m[1], m[2], m[3]);
		Engine.Run(20);
		Assert.IsType<W1MidSeq>(GH.TH.currentSeq);
		Click("button continueButtonStyle");
		Engine.Run(7);
		Assert.Equal("W1L5", Level.GetType().Name);
	}
}
