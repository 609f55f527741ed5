using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Each test starts a fresh scene with the GameHandler object, as the host does, and fails when a
/// script threw (the stand-in logs it and goes on, as Unity does).
/// </summary>
public abstract class GameTest : IDisposable
{
	protected readonly GameHandler GH;

	protected GameTest()
	{
		Engine.Reset();
		GH = new GameObject("GameHandler").AddComponent<GameHandler>();
		Engine.Frame();
	}

	public void Dispose()
	{
		Assert.DoesNotContain(Engine.Printed, line => line.Contains("Exception"));
	}

	protected static List<string> Screen()
	{
		Engine.Frame();
		return Engine.Listing();
	}

	protected static bool Shows(string item)
	{
		return Screen().Any(line => line.StartsWith(item + " "));
	}

	protected static void Click(string item)
	{
		string[] words = Screen().First(line => line.StartsWith(item + " ")).Split(' ');
		Engine.Click(0, float.Parse(words[^2]), float.Parse(words[^1]));
	}

	// Begin, the introduction's Continue, and the first level.
	protected static void BeginToFirstLevel()
	{
		Click("button beginButtonStyle");
		Engine.Run(23);
		Click("button continueButtonStyle");
		Engine.Run(8);
	}

	protected BaseLevel Level { get { return GH.LH.CurrentLevel.GetComponent<BaseLevel>(); } }

	protected void Open(int world, int level)
	{
		GH.LH.ChangeLevel(world, level);
		Engine.Frame();
	}

	protected Vector2 CellPoint(int i, int j)
	{
		Vector3 p = Level.Grid[i, j].transform.position;
		return new Vector2(640 + p.x * 72, 360 + p.y * 72);
	}

	protected void ClickCell(int i, int j, int button = 0)
	{
		Vector2 p = CellPoint(i, j);
		Engine.Click(button, p.x, p.y);
	}

	// Selects the piece on one cell, clicks another, and lets the glides end.
	protected void Move(int fromI, int fromJ, int toI, int toJ)
	{
		Engine.Click(1, 0, 0);
		ClickCell(fromI, fromJ);
		ClickCell(toI, toJ);
		Engine.Run(1);
	}

	protected string ColorAt(int i, int j)
	{
		GameObject piece = Level.Pieces[i, j];
		return piece == null ? null : piece.GetComponent<BasePiece>().colorID;
	}

	// Opens a rule test board (see W9L1) and lets its pieces start.
	protected void OpenBoard(string layout, bool combo = false)
	{
		W9L1.Layout = layout;
		W9L1.Combo = combo;
		Open(9, 1);
		Engine.Frame();
	}

	// The board in W9L1's layout format.
	protected string Board()
	{
		Engine.Frame();
		return string.Join(" | ", Enumerable.Range(0, Level.Grid.GetLength(1)).Reverse().Select(j =>
			string.Join(" ", Enumerable.Range(0, Level.Grid.GetLength(0)).Select(i =>
			{
				BaseSpace space = Level.Grid[i, j].GetComponent<BaseSpace>();
				string cell = space.isBlock ? "#" : space.isWin ? "W" : space.isTurn ? "T" : "";
				string color = ColorAt(i, j);
				cell += color == null ? "" : "gbrcmy"[new[] { "green", "blue", "red", "bluegreen", "redblue", "greenred" }.ToList().IndexOf(color)];
				return cell == "" ? "." : cell;
			}))));
	}

	// The highlighted cells as "column,row", in order.
	protected static string Highlights()
	{
		Engine.Frame();
		return string.Join(" ", UnityEngine.Object.FindObjectsOfType(typeof(SpaceHighlight)).Cast<SpaceHighlight>()
			.Select(h => h.space.GetComponent<BaseSpace>().location).Select(l => l.y + "," + l.x).OrderBy(c => c));
	}

	protected static int Count(string item)
	{
		return Screen().Count(line => line.StartsWith(item));
	}
}
