/*
 * Checks the piece rules on small W9L1 boards. The cases cover what a colour pair leaves when one
 * piece moves onto another, with and without combining, how red slides, how a turn space changes
 * colour, and that a win needs a single piece left on the win space.
 */
using UnityEngine;
using Xunit;

public class RuleTest : GameTest
{
	/// <summary>
	/// Each case gives the layout, the from and to cells as column,row, the combining flag, and the
	/// expected board. A green at (0,0) moving onto the blue at (1,0) leaves the blue, or with
	/// combining makes bluegreen, c.
	/// </summary>
	[Theory]
	[InlineData(". W | g b", 0, 0, 1, 0, false, ". W | . b")]
	[InlineData(". W | g b", 0, 0, 1, 0, true, ". W | . c")]
	[InlineData(". W | g r", 0, 0, 1, 0, false, ". W | . g")]
	[InlineData(". W | g m", 0, 0, 1, 0, false, ". W | g m")]
	[InlineData(". W | r b", 0, 0, 1, 0, false, ". W | . r")]
	[InlineData(". W | r g", 0, 0, 1, 0, false, ". W | . g")]
	[InlineData(". W | r g", 0, 0, 1, 0, true, ". W | . y")]
	[InlineData(". W | r m", 0, 0, 1, 0, true, ". W | . m")]
	[InlineData("W g | b .", 0, 0, 1, 1, false, "W b | . .")]
	[InlineData("W r | b .", 0, 0, 1, 1, true, "W m | . .")]
	[InlineData("W y | b .", 0, 0, 1, 1, false, "W y | b .")]
	[InlineData("W . b | c . .", 0, 0, 2, 1, false, "W . c | . . .")]
	[InlineData("W . m | c . .", 0, 0, 2, 1, false, "W . b | c . .")]
	[InlineData("W r | m .", 0, 0, 1, 1, false, "W m | . .")]
	[InlineData("W y | m .", 0, 0, 1, 1, false, "W r | m .")]
	[InlineData(". W | y g", 0, 0, 1, 0, false, ". W | . y")]
	[InlineData(". W | y c", 0, 0, 1, 0, false, ". W | y g")]
	[InlineData(". W | y b", 0, 0, 1, 0, false, ". W | y b")]
	public void ACollisionDoesWhatTheMovingPiecesTableSays(string layout, int fromI, int fromJ, int toI, int toJ, bool combo, string after)
	{
		OpenBoard(layout, combo);
		Move(fromI, fromJ, toI, toJ);
		Assert.Equal(after, Board());
		Assert.DoesNotContain("YOU WIN THIS TIME", Engine.Printed);
	}

	/// <summary>
	/// Red sent from (0,0) to (1,0) goes on to (2,0) when a wall or a red is at (3,0). It takes the
	/// blue's cell at (3,0), and with nothing in the way it ends at (4,0).
	/// </summary>
	[Theory]
	[InlineData("W . . . . | r . . # .", ". . r # .")]
	[InlineData("W . . . . | r . . r .", ". . r r .")]
	[InlineData("W . . . . | r . . b .", ". . . r .")]
	[InlineData("W . . . . | r . . . .", ". . . . r")]
	public void RedSlidesPastTheClickedSpaceUntilAWallOrAPieceStopsIt(string layout, string bottomRowAfter)
	{
		OpenBoard(layout);
		Move(0, 0, 1, 0);
		Assert.Equal("W . . . . | " + bottomRowAfter, Board());
	}

	/// <summary>
	/// A green becomes red on the turn space and a red becomes blue. The blue in the third case
	/// moves diagonally from (0,0) onto the turn space and becomes green.
	/// </summary>
	[Theory]
	[InlineData("W . . | g T .", 0, 0, 1, 0, "W . . | . Tr .")]
	[InlineData("W . . | r T #", 0, 0, 1, 0, "W . . | . Tb #")]
	[InlineData("W . . | . T . | b . .", 0, 0, 1, 1, "W . . | . Tg . | . . .")]
	[InlineData("W . . | y T .", 0, 0, 1, 0, "W . . | . Ty .")]
	public void ATurnSpaceTurnsRedToBlueToGreenToRed(string layout, int fromI, int fromJ, int toI, int toJ, string after)
	{
		OpenBoard(layout);
		Move(fromI, fromJ, toI, toJ);
		Assert.Equal(after, Board());
	}

	[Fact]
	public void ATurnedPieceStaysSelectedWithItsNewKindsHighlights()
	{
		OpenBoard("W . . | . . . | g T .");
		Move(0, 0, 1, 0);
		Assert.Equal("red", GH.IH.SelectedPiece.GetComponent<BasePiece>().colorID);
		Assert.Equal("0,0 1,1 1,2 2,0", Highlights());
	}

	[Fact]
	public void TheLevelIsWonOnlyWithOnePieceLeftOnTheWinSpace()
	{
		OpenBoard("W g | . r");
		Move(1, 1, 0, 1);
		Assert.Equal("Wg . | . r", Board());
		Assert.DoesNotContain("YOU WIN THIS TIME", Engine.Printed);

		OpenBoard("Wr . | . b");
		Move(1, 0, 0, 1);
		Assert.Contains("YOU WIN THIS TIME", Engine.Printed);
	}
}
