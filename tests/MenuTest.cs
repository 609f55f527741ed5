/*
 * Drives the menus with clicks and Escape. Credits swaps the logo for the credits and back, Exit
 * sets Engine.HasQuit, and Begin starts the W1 music and later an introduction label. Escape on a
 * level pauses moves and offers Resume and Go to main; Go to main clears the board, even from the
 * introduction; on Android, cell clicks still select and move.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class MenuTest : GameTest
{
	[Fact]
	public void MainMenuShowsCreditsAndBackThenExitsAndBegins()
	{
		Assert.True(Shows("object Logo(Clone)"));
		Click("button creditsButtonStyle");
		Assert.True(Shows("object Credits(Clone)"));
		Assert.False(Shows("object Logo(Clone)"));
		Engine.Run(1);
		// A second spent on the credits screen must not print the handler's out-of-bounds message.
		Assert.DoesNotContain("The switch in MenuHandler is out of bounds!", Engine.Printed);

		Click("button creditsButtonStyle");
		Assert.True(Shows("object Logo(Clone)"));
		Assert.False(Shows("object Credits(Clone)"));
		Click("button exitButtonStyle");
		// Quit only sets this flag, so the test goes on to press Begin on the same menu.
		Assert.True(Engine.HasQuit);

		Click("button beginButtonStyle");
		Assert.Contains("sound: W1music play", Engine.Printed);
		Engine.Run(16);
		Assert.Contains(Screen(), line => line.StartsWith("label") && line.Contains("Introduction"));
		Assert.False(Shows("button beginButtonStyle"));
	}

	[Fact]
	public void EscapePausesAndResumesAndGoToMainClearsTheBoard()
	{
		BeginToFirstLevel();
		Engine.Keys(KeyCode.Escape);
		Assert.True(Shows("button resumeButtonStyle"));
		Assert.True(Shows("button goToMainButtonStyle"));
		Assert.False(Shows("button resetButtonStyle"));
		// While paused, clicking the green and then a neighbour leaves it at (0,1).
		ClickCell(0, 1);
		ClickCell(1, 1);
		Engine.Run(1);
		Assert.Equal("green", ColorAt(0, 1));

		Click("button resumeButtonStyle");
		Assert.False(Shows("button resumeButtonStyle"));
		Move(0, 1, 1, 1);
		Assert.Equal("green", ColorAt(1, 1));

		Engine.Keys(KeyCode.Escape);
		// Two presses pause and then resume, so a third press is needed before Go to main.
		Engine.Keys(KeyCode.Escape);
		Assert.False(Shows("button resumeButtonStyle"));
		Engine.Keys(KeyCode.Escape);
		Click("button goToMainButtonStyle");
		Assert.True(Shows("button beginButtonStyle"));
		Assert.DoesNotContain(Screen(), line => line.Contains(" tag Piece ") || line.Contains(" tag Space "));
	}

	[Fact]
	public void GoToMainDuringTheIntroductionReachesTheMainMenuAtOnce()
	{
		Click("button beginButtonStyle");
		Engine.Run(3);
		Engine.Keys(KeyCode.Escape);
		Click("button goToMainButtonStyle");
		Assert.True(Shows("button beginButtonStyle"));
	}

	[Fact]
	public void OnAndroidATouchSelectsAndMovesAPiece()
	{
		Engine.Platform = RuntimePlatform.Android;
		Open(1, 1);
		ClickCell(0, 1);
		Assert.Contains("sound: SelectPiece play", Engine.Printed);
		ClickCell(0, 2);
		Engine.Run(1);
		Assert.Equal("green", ColorAt(0, 2));
	}
}
