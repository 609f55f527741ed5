// The host's part: makes the scene's one root object, then runs a frame after each typed command.
using System;
using System.Globalization;
using System.Linq;
using UnityEngine;

Engine.Reset();
int platformArg = Array.IndexOf(args, "--platform");
// The word after --platform must name a RuntimePlatform member exactly, case included; for example
// "--platform Android" makes left clicks arrive as touches.
if (platformArg >= 0) Engine.Platform = Enum.Parse<RuntimePlatform>(args[platformArg + 1]);
new GameObject("GameHandler").AddComponent<GameHandler>();
// This frame runs the pending Start methods, GameHandler's among them, so the main menu is open
// before the first command is read.
Engine.Frame();

string line;
// Input ends when the game quits, standard input closes, or "quit" is typed.
while (!Engine.HasQuit && (line = Console.ReadLine()) != null)
{
	string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
	if (words.Length == 0) continue;
	// Invariant culture means "12.5" parses in any locale.
	float X(int i) => float.Parse(words[i], CultureInfo.InvariantCulture);
	try
	{
		switch (words[0])
		{
			case "click": Engine.Click(0, X(1), X(2)); break;
			case "rclick": Engine.Click(1, X(1), X(2)); break;
			case "down": Engine.Press(X(1), X(2)); break;
			case "up": Engine.Release(X(1), X(2)); break;
			case "move": Engine.Move(X(1), X(2)); break;
			case "key": Engine.Keys(words.Skip(1).Select(w => Enum.Parse<KeyCode>(w)).ToArray()); break;
			// For example, "wait 0.5" runs Math.Round(0.5 * 60) = 30 frames, then one more.
			case "wait": Engine.Run(X(1)); Engine.Frame(); break;
			// The extra frame makes the listing show that frame's GUI.
			case "screen": Engine.Frame(); Engine.Listing().ForEach(Console.WriteLine); break;
			case "quit": return;
			default: Console.WriteLine("unknown command: " + words[0]); break;
		}
	}
	catch (Exception e) when (e is FormatException || e is ArgumentException || e is IndexOutOfRangeException)
	{
		Console.WriteLine("bad command: " + line);
	}
}
