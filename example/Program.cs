using System;
using System.Collections.Generic;
using System.Globalization;
using System.Text;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The player: loads "Menu", reads commands a line each until its input ends or the game quits,
/// and prints the screen after each. PlayerPrefs are saved at the end, as Unity saves on quit.
/// </summary>
public static class Program
{
	public static void Main()
	{
		Start();
		Console.Write(Screen());
		string line;
		while (!Runtime.QuitRequested && (line = Console.ReadLine()) != null)
		{
			if (Console.IsInputRedirected)
			{
				Console.WriteLine("> " + line);
			}
			Console.Write(Run(line));
		}
		if (Runtime.QuitRequested)
		{
			Console.WriteLine("The game has quit.");
		}
		PlayerPrefs.Save();
	}

	public static void Start()
	{
		Runtime.RegisterScene("Menu", MenuScene.Create);
		Runtime.RegisterScene("GamePlay", GamePlayScene.Create);
		Runtime.LoadScene("Menu");
	}

	/// <summary>Carries out one command and gives what it says, then the screen.</summary>
	public static string Run(string line)
	{
		string[] words = line.Trim().Split(' ', 2);
		string arg = words.Length > 1 ? words[1].Trim() : "";
		float seconds;
		switch (words[0])
		{
		case "":
			return "";
		case "click":
			string said = Click(arg);
			Step();
			return said + Screen();
		case "wait":
		case "hold":
			if (!float.TryParse(arg, NumberStyles.Float, CultureInfo.InvariantCulture, out seconds))
			{
				return words[0] + " takes seconds, as in: " + words[0] + " 2.5\n";
			}
			if (words[0] == "hold")
			{
				Hold(seconds);
			}
			else
			{
				Runtime.Run(seconds);
			}
			return Screen();
		case "key":
			if (!Enum.TryParse(arg, out KeyCode key) || key == KeyCode.None)
			{
				return "no key " + arg + " (keys: Escape)\n";
			}
			Runtime.KeyUp = key;
			Step();
			return Screen();
		default:
			return "commands: click NAME, wait SECONDS, hold SECONDS, key NAME\n";
		}
	}

	/// <summary>A frame; where it loads a scene, that scene's first frame too, as the screen shows it.</summary>
	static void Step()
	{
		if (Runtime.Frame())
		{
			Runtime.Frame();
		}
	}

	static string Click(string name)
	{
		GameObject target = Visible().Find(g => g.name == name && g.GetComponent<Button>() != null);
		if (target == null)
		{
			return "no button " + name + " on the screen\n";
		}
		Button button = target.GetComponent<Button>();
		if (!button.interactable)
		{
			return name + " is not clickable\n";
		}
		button.onClick.Invoke();
		return "";
	}

	/// <summary>A finger on the speed button, where the screen shows one, for that long.</summary>
	static void Hold(float seconds)
	{
		GameObject speedButton = Visible().Find(g => g.GetComponent<TouchButtonlogic>() != null);
		speedButton?.SendMessage("SpeedButtonDown");
		Runtime.FingerDown = true;
		Runtime.Run(seconds);
		Runtime.FingerDown = false;
		speedButton?.SendMessage("SpeedButtonUp");
	}

	/// <summary>The UI objects on the screen: active, and not scaled to nothing.</summary>
	public static List<GameObject> Visible()
	{
		List<GameObject> shown = new List<GameObject>();
		foreach (GameObject g in Runtime.Objects)
		{
			if (g.transform.parent == null)
			{
				Collect(g, shown);
			}
		}
		return shown;
	}

	static void Collect(GameObject g, List<GameObject> shown)
	{
		if (!g.activeSelf || g.transform.localScale.x == 0f)
		{
			return;
		}
		if (g.transform is RectTransform)
		{
			shown.Add(g);
		}
		foreach (Transform child in g.transform.children)
		{
			Collect(child.gameObject, shown);
		}
	}

	public static string Screen()
	{
		StringBuilder screen = new StringBuilder("---- screen ----\n");
		foreach (GameObject g in Visible())
		{
			int depth = 0;
			for (Transform p = g.transform.parent; p != null; p = p.parent)
			{
				depth++;
			}
			screen.Append(new string(' ', 2 * depth) + g.name);
			Text text = g.GetComponent<Text>();
			Button button = g.GetComponent<Button>();
			if (text != null)
			{
				screen.Append(": \"" + text.text + "\"");
			}
			if (button != null)
			{
				screen.Append(button.interactable ? " [button]" : " [button, not clickable]");
			}
			screen.Append('\n');
		}
		foreach (string label in Runtime.Labels)
		{
			screen.Append("label: \"" + label + "\"\n");
		}
		return screen.ToString();
	}
}
