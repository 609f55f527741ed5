/*
 * Plays the whole game from Begin. For each of the twelve levels it waits out the story screens,
 * pressing Continue whenever it is shown, until that level is open with its pieces. It then plays
 * the level's moves from Solutions and expects the win message. After the last level it waits,
 * still pressing Continue, for a CameraZoom on GH.CH, then expects the final sequence's message
 * and the main menu logo.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class PlayThroughTest : GameTest
{
	// Each level's moves: from column, row to column, row.
	static readonly int[][][] Solutions = {
		new[] { new[] {0,1,0,0}, new[] {0,0,1,0}, new[] {1,0,2,0}, new[] {2,0,3,0}, new[] {3,0,3,1}, new[] {3,1,4,1} },
		new[] { new[] {4,2,3,1}, new[] {3,1,2,0}, new[] {2,0,1,1}, new[] {1,1,0,0} },
		new[] { new[] {4,0,4,1}, new[] {4,3,3,3}, new[] {3,3,3,1}, new[] {3,1,0,1}, new[] {0,1,0,0}, new[] {0,0,1,0}, new[] {2,0,2,1}, new[] {2,2,1,2} },
		new[] { new[] {1,3,2,3}, new[] {3,2,3,1}, new[] {5,3,5,0}, new[] {5,0,4,0}, new[] {4,0,3,1}, new[] {3,1,2,0} },
		new[] { new[] {0,1,0,0}, new[] {0,0,1,0}, new[] {2,0,2,1} },
		new[] { new[] {0,2,1,1}, new[] {6,0,5,0}, new[] {1,1,2,0}, new[] {2,0,3,1}, new[] {3,0,3,1}, new[] {3,1,4,1}, new[] {5,0,5,1}, new[] {5,1,4,2}, new[] {4,2,3,1}, new[] {3,1,2,0}, new[] {2,0,1,1} },
		new[] { new[] {1,1,1,2}, new[] {1,3,2,3}, new[] {2,3,2,1}, new[] {2,1,4,1} },
		new[] { new[] {0,2,1,2}, new[] {4,1,3,0}, new[] {3,0,2,1}, new[] {2,1,1,2}, new[] {1,2,3,1}, new[] {3,1,4,3} },
		new[] { new[] {0,1,1,2}, new[] {4,1,5,1}, new[] {5,1,5,2}, new[] {5,2,1,2}, new[] {1,2,3,0}, new[] {3,0,4,1} },
		new[] { new[] {4,0,3,0}, new[] {3,0,3,1}, new[] {3,1,2,1}, new[] {2,1,2,2}, new[] {2,2,1,2}, new[] {1,2,0,2}, new[] {0,2,0,3}, new[] {0,3,1,3}, new[] {5,3,5,1}, new[] {5,1,3,1} },
		new[] { new[] {4,3,3,3}, new[] {3,3,3,0}, new[] {3,0,1,0}, new[] {1,0,1,1}, new[] {1,3,0,2}, new[] {0,2,1,3}, new[] {1,3,1,2}, new[] {5,2,1,2}, new[] {1,2,1,0}, new[] {1,0,3,0}, new[] {3,0,5,0} },
		new[] { new[] {5,1,6,1}, new[] {6,1,6,2}, new[] {6,4,5,4}, new[] {5,4,3,4}, new[] {3,4,1,4}, new[] {1,4,0,4}, new[] {0,4,0,2}, new[] {0,2,0,1}, new[] {0,1,1,1}, new[] {1,1,3,1} },
	};

	[Fact]
	public void AllTwelveLevelsPlayFromBeginToTheFinaleWithClicksAlone()
	{
		Click("button beginButtonStyle");
		for (int n = 0; n < 12; n++)
		{
			// Solutions are in play order: n = 8 gives W2L3, whose moves are Solutions[8].
			string name = "W" + (n / 6 + 1) + "L" + (n % 6 + 1);
			// Story screens and the world change pass, pressing Continue where it waits.
			for (int s = 0; s < 100 && (GH.LH.CurrentLevel == null || Level.GetType().Name != name || Level.Pieces == null); s++)
			{
				// This waits at most 100 one-second steps. Level is read only once CurrentLevel is
				// set, because the loop condition tests for null first.
				if (Shows("button continueButtonStyle")) Click("button continueButtonStyle");
				Engine.Run(1);
			}
			Assert.Equal(name, Level.GetType().Name);
			foreach (int[] m in Solutions[n]) Move(m[0], m[1], m[2], m[3]);
			Assert.Contains("YOU WIN THIS TIME", Engine.Printed);
			// The log is cleared so the next level's win check cannot pass on this level's
			// message.
			Engine.Printed.Clear();
		}
		// The ending gets up to 120 one-second steps, with Continue pressed wherever it appears.
		for (int s = 0; s < 120 && GH.CH.GetComponent<CameraZoom>() == null; s++)
		{
			if (Shows("button continueButtonStyle")) Click("button continueButtonStyle");
			Engine.Run(1);
		}
		Assert.Contains("ENDING FINAL SEQ", Engine.Printed);
		Assert.True(Shows("object Logo(Clone)"));
	}
}
