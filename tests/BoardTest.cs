/*
 * Checks the board against its levels and the pointer: every level places each space and piece at
 * its own grid index with one win space, and W9L1 rule boards check highlights, deselection, hover
 * hints, and W1L1's reset, win and change to W1L2.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class BoardTest : GameTest
{
	[Fact]
	public void EveryLevelOpensWithItsPartsInTheirCells()
	{
		Open(1, 1);
		Assert.Equal(new[] {
			"object GreenPiece(Clone) tag Piece at 410 360",
			"object WallSpace(Clone) tag Space at 640 360",
			"object WinSpace(Clone) tag Space at 870 360" },
			Screen().Where(line => line.Contains(" tag P") || line.Contains(" tag S") && !line.Contains("EmptySpace")));
		// n runs over both worlds' six levels, so n = 7 gives 7 / 6 + 1 = 2 and 7 % 6 + 1 = 2,
		// which is W2L2.
		for (int n = 0; n < 12; n++)
		{
			Open(n / 6 + 1, n % 6 + 1);
			Engine.Frame();
			GameObject[,] grid = Level.Grid;
			for (int i = 0; i < grid.GetLength(0); i++)
			{
				for (int j = 0; j < grid.GetLength(1); j++)
				{
					// The cell at grid[i, j] has location (j, i), so location.y is the column that
					// Highlights prints first and location.x is the row.
					Assert.Equal(new Vector2(j, i), grid[i, j].GetComponent<BaseSpace>().location);
					GameObject piece = Level.Pieces[i, j];
					if (piece == null) continue;
					Assert.Equal(new Vector2(j, i), piece.GetComponent<BasePiece>().location);
					Vector3 under = grid[i, j].transform.position, over = piece.transform.position;
					// The piece has the same x and y as its space but a smaller z, the order
					// Physics2D.Raycast uses to prefer one collider over another.
					Assert.True(under.x == over.x && under.y == over.y && over.z < under.z);
				}
			}
			Assert.Same(Level.winSpace, grid.Cast<GameObject>().Single(s => s.GetComponent<BaseSpace>().isWin));
		}
	}

	/// <summary>
	/// Layout rows run top first; i and j are column and row from the bottom left. A green at (1,1)
	/// lights its four orthogonal neighbours, a second green removes 0,1, and a blue lights the
	/// diagonals instead.
	/// </summary>
	[Theory]
	[InlineData("W . . | . g . | . . .", 1, 1, "0,1 1,0 1,2 2,1")]
	[InlineData("W . . | g g . | . . .", 1, 1, "1,0 1,2 2,1")]
	[InlineData("W . . | . b . | . . .", 1, 1, "0,0 0,2 2,0 2,2")]
	[InlineData("W . b . . | g . r . # | . . r . .", 2, 1, "0,1 1,1 2,2 3,1")]
	[InlineData("W . . . . | . . c . . | . . . . .", 2, 1, "0,0 0,2 4,0 4,2")]
	[InlineData("W . . . . | . . . . . | . . m . . | . # . . . | . . . . .", 2, 2, "0,0 0,4 1,3 3,1 3,3 4,0 4,4")]
	[InlineData("W # y . . | . . . . . | . . . . .", 2, 2, "0,2 2,0 2,1 3,2 4,2")]
	public void ASelectedPieceHighlightsTheSpacesItsKindMayReach(string layout, int i, int j, string highlights)
	{
		OpenBoard(layout);
		ClickCell(i, j);
		Assert.Contains("sound: SelectPiece play", Engine.Printed);
		Assert.Equal(highlights, Highlights());
	}

	[Fact]
	public void RightClickAClickBesideTheBoardOrAnIllegalTargetDeselectsAndAWallRefuses()
	{
		Open(1, 1);
		ClickCell(0, 1);
		ClickCell(0, 1, 1);
		Assert.Equal("", Highlights());
		ClickCell(0, 1);
		Engine.Click(0, 100, 650);
		Assert.Equal("", Highlights());
		ClickCell(0, 1);
		ClickCell(3, 1);
		Assert.Equal("", Highlights());
		Assert.Null(GH.IH.SelectedPiece);

		// A legal move to (1,1) is followed by a click on (2,1), which is refused: the failure is
		// printed and the green stays put.
		Move(0, 1, 1, 1);
		ClickCell(2, 1);
		Engine.Run(1);
		Assert.Contains("Move Failed due to moving into an illegal space", Engine.Printed);
		Assert.Equal("green", ColorAt(1, 1));
	}

	[Fact]
	public void HoveringAPieceOrATurnSpaceShowsTheHintIcon()
	{
		OpenBoard("W . g | r b T", true);
		ClickCell(0, 0);
		Vector2 blue = CellPoint(1, 0), green = CellPoint(2, 1), turn = CellPoint(2, 0);
		Engine.Move(blue.x, blue.y);
		Assert.Equal(1, Count("object RedBlueIcon(Clone)"));
		// Straight from one piece onto another: the hint is the new piece's.
		Engine.Move(green.x, green.y);
		Assert.Equal(0, Count("object RedBlueIcon(Clone)"));
		Assert.Equal(1, Count("object GreenRedIcon(Clone)"));
		// With red selected, the turn space's hint is BlueIcon, the colour a red turns into there.
		Engine.Move(turn.x, turn.y);
		Assert.Equal(0, Count("object RedBlueIcon(Clone)"));
		Assert.Equal(1, Count("object BlueIcon(Clone)"));
		Engine.Move(100, 650);
		Assert.Equal(0, Count("object BlueIcon(Clone)"));
	}

	[Fact]
	public void AWonLevelClearsAndTheNextOpensAndResetRestoresALevel()
	{
		BeginToFirstLevel();
		Move(0, 1, 0, 0);
		Click("button resetButtonStyle");
		Engine.Run(1);
		Assert.Equal("green", ColorAt(0, 1));

		// These six moves solve W1L1 and match the first entry of PlayThroughTest's solutions.
		int[][] moves = { new[] {0,1,0,0}, new[] {0,0,1,0}, new[] {1,0,2,0}, new[] {2,0,3,0}, new[] {3,0,3,1}, new[] {3,1,4,1} };
		foreach (int[] m in moves) Move(m[0], m[1], m[2], m[3]);
		Assert.Contains("YOU WIN THIS TIME", Engine.Printed);
		Engine.Run(1);
		Assert.Equal(0, Count("object EmptySpace") + Count("object WallSpace"));
		Engine.Run(2.5f);
		Assert.Equal("W1L2", Level.GetType().Name);
		Assert.Equal(2, Count("object WallSpace"));
	}
}
