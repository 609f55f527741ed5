using System.Linq;
using UnityEngine;

/// <summary>
/// A level for rule tests, opened as LevelHandler opens any level (ChangeLevel(9, 1)). Layout
/// rows run top first, cells split by spaces: '.' plain (left empty for InitializeBoard), '#'
/// wall, 'W' win, 'T' turn, then an optional piece: g green, b blue, r red, c bluegreen,
/// m redblue, y greenred; a piece alone stands on a plain space.
/// </summary>
public class W9L1 : BaseLevel
{
	public static string Layout;
	public static bool Combo;
	const string SpaceCodes = ".#WT", PieceCodes = "gbrcmy";
	static readonly string[] SpaceNames = { null, "WallSpace", "WinSpace", "TurnSpace" };
	static readonly string[] PieceNames = { "GreenPiece", "BluePiece", "RedPiece", "BlueGreenPiece", "RedBluePiece", "GreenRedPiece" };

	public override void Start()
	{
		string[][] rows = Layout.Split(" | ").Select(r => r.Split(' ')).ToArray();
		numOfRows = rows.Length;
		numOfColumns = rows[0].Length;
		Grid = new GameObject[numOfColumns, numOfRows];
		Pieces = new GameObject[numOfColumns, numOfRows];
		for (int i = 0; i < numOfColumns; i++)
		{
			for (int j = 0; j < numOfRows; j++)
			{
				string cell = rows[numOfRows - 1 - j][i];
				string space = SpaceNames[System.Math.Max(0, SpaceCodes.IndexOf(cell[0]))];
				if (space != null) Grid[i, j] = Instantiate(Resources.Load(space)) as GameObject;
				if (cell[0] == 'W') winSpace = Grid[i, j];
				int piece = PieceCodes.IndexOf(cell[^1]);
				if (piece >= 0) Pieces[i, j] = Instantiate(Resources.Load(PieceNames[piece])) as GameObject;
			}
		}
		EnableCombo(Combo);
		InitializeBoard("small");
	}
}
