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
		for (int n = 0; n < 12; n++)
		{
			Open(n / 6 + 1, n % 6 + 1);
			Engine.Frame();
			GameObject[,] grid = Level.Grid;
			for (int i = 0; i < grid.GetLength(0); i++)
			{
				for (int j = 0; j < grid.GetLength(1); j++)
				{
					Assert.Equal(new Vector2(j, i), grid[i, j].GetComponent<BaseSpace>().location);
					GameObject piece = Level.Pieces[i, j];
					if (piece == null) continue;
					Assert.Equal(new Vector2(j, i), piece.GetComponent<BasePiece>().location);
					Vector3 under = grid[i, j].transform.position, over = piece.transform.position;
					Assert.True(under.x == over.x && under.y == over.y && over.z < under.z);
				}
			}
			Assert.Same(Level.winSpace, grid.Cast<GameObject>().Single(s => s.GetComponent<BaseSpace>().isWin));
		}
	}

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
}
