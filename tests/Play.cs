using System;
using System.IO;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Starts the game as a first launch would, at its main menu, and drives it through the example's
/// commands. The engine's log is kept, and a test fails when a script threw.
/// </summary>
public abstract class Play : IDisposable
{
	readonly TextWriter stderr = Console.Error;
	readonly StringWriter log = new StringWriter();

	protected Play()
	{
		Console.SetError(log);
		PlayerPrefs.DeleteAll();
		AdsManager.instance.Menu = string.Empty;
		PlayerSelection_Script.BIKEIndex = 0;
		LevelSelection_Script.modeSelection = null;
		Time.timeScale = 1f;
		Runtime.QuitRequested = false;
		Program.Start();
	}

	/// <summary>Runs the commands and gives the last screen.</summary>
	protected static string Do(params string[] commands)
	{
		string screen = Program.Screen();
		foreach (string command in commands)
		{
			screen = Program.Run(command);
		}
		return screen;
	}

	protected static bool Shown(string name)
	{
		return Program.Visible().Exists(g => g.name == name);
	}

	protected static float X(string name)
	{
		return GameObject.Find(name).transform.position.x;
	}

	/// <summary>From the main menu to a race of this mode and stroke.</summary>
	protected static string ToRace(string mode, string stroke)
	{
		return Do("click Play", "click Play", "wait 1", "click " + mode, "click " + stroke);
	}

	public void Dispose()
	{
		Console.SetError(stderr);
		Assert.DoesNotContain("Exception", log.ToString());
	}
}
