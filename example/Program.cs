// The start: builds scene 0 on the stand-in engine, plays it from typed commands, one a line, and
// prints what the stand-in reported during each command and what its last frame showed.
using System;
using System.Globalization;
using System.Text;
using UnityEngine;

public static class Program
{
	public static void Main()
	{
		CultureInfo.DefaultThreadCurrentCulture = CultureInfo.CurrentCulture = CultureInfo.InvariantCulture;
		Console.Write(Commands.Start());
		string line;
		while (!Engine.QuitRequested && (line = Console.ReadLine()) != null)
		{
			try
			{
				Console.Write(Commands.Run(line));
			}
			catch (Exception e)
			{
				Console.WriteLine("  error " + e.GetType().Name + ": " + e.Message);
			}
		}
	}
}

public static class Commands
{
	const string Usage = "commands: hover|leave|click NAME, wait SECONDS, key O|T|Escape, hold SECONDS, release, tap X Y, hoop 1|2, zone in|out, pickup";

	/// <summary>Builds scene 0 and runs its first frame.</summary>
	public static string Start()
	{
		Engine.BuildScene = Scene0.Build;
		Engine.QuitRequested = Engine.MouseHeld = false;
		Engine.Reports.Clear();
		Engine.Load(0);
		Engine.Frame();
		return Shown();
	}

	public static string Run(string line)
	{
		Engine.Reports.Clear();
		var error = Do(line.Split(new[] { ' ', '\t' }, StringSplitOptions.RemoveEmptyEntries));
		return error != null ? error + "\n" : Shown();
	}

	/// <summary>The active scene object with that name, or null.</summary>
	public static GameObject Find(string name)
	{
		return Engine.Scene.Find(go => go.name == name && go.activeInHierarchy);
	}

	static string Do(string[] words)
	{
		if (words.Length == 0) return Usage;
		var command = words[0];
		float seconds;
		switch (command)
		{
			case "hover":
			case "leave":
			case "click":
				if (words.Length != 2) return command + " takes the name of an object";
				var target = Find(words[1]);
				if (target == null) return "no such object: " + words[1];
				Engine.Send(target, command == "hover" ? "OnMouseOver" : command == "leave" ? "OnMouseExit" : "OnMouseDown");
				break;
			case "wait":
			case "hold":
				if (words.Length != 2 || !Number(words[1], out seconds) || seconds < 0) return command + " takes a number of seconds";
				if (command == "hold") Engine.MouseHeld = true;
				for (int i = Mathf.FloorToInt(seconds / Engine.Step + 0.5f); i > 0; i--) Engine.Frame();
				return null;
			case "key":
				KeyCode key;
				if (words.Length != 2 || !Enum.TryParse(words[1], out key) || !Enum.IsDefined(typeof(KeyCode), key)) return "key takes O, T or Escape";
				Engine.KeysDown.Add(key);
				break;
			case "release":
				if (words.Length != 1) return "release takes nothing";
				Engine.MouseHeld = false;
				Engine.MouseUp = true;
				break;
			case "tap":
				float x, y;
				if (words.Length != 3 || !Number(words[1], out x) || !Number(words[2], out y)) return "tap takes two numbers, X and Y";
				Engine.Click = (x, y);
				break;
			case "hoop":
				if (words.Length != 2 || (words[1] != "1" && words[1] != "2")) return "hoop takes 1 or 2";
				// The ball drops through the top trigger, then the net's.
				var ball = Ball();
				Engine.Send(Find("Aro" + words[1] + "Top"), "OnTriggerEnter", ball);
				Engine.Send(Find("Aro" + words[1] + "Net"), "OnTriggerEnter", ball);
				break;
			case "zone":
				if (words.Length != 2 || (words[1] != "in" && words[1] != "out")) return "zone takes in or out";
				Engine.Send(Find("zone"), words[1] == "in" ? "OnTriggerStay" : "OnTriggerExit", Ball());
				break;
			case "pickup":
				if (words.Length != 1) return "pickup takes nothing";
				Engine.Send(Find("BallReturn"), "OnTriggerStay", Ball());
				break;
			default:
				return "unknown command: " + command + "; " + Usage;
		}
		// Every command but wait and hold is one frame.
		Engine.Frame();
		return null;
	}

	static bool Number(string text, out float value)
	{
		return float.TryParse(text, NumberStyles.Float, CultureInfo.InvariantCulture, out value);
	}

	/// <summary>The collider of the last ball thrown, or of the first ball prefab before any throw.</summary>
	static Collider Ball()
	{
		var thrown = Engine.Scene.FindLast(go => go.tag == "Ball");
		return (thrown ?? Scene0.BallPrefab).GetComponent<Collider>();
	}

	static string Shown()
	{
		var text = new StringBuilder();
		foreach (var line in Engine.Reports) text.AppendLine("  " + line);
		foreach (var line in Engine.Drawn) text.AppendLine("  gui " + line);
		text.AppendLine("  seen " + string.Join(", ", Engine.Seen()));
		return text.ToString();
	}
}
