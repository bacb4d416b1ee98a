using System.Linq;
using UnityEngine;
using Xunit;

// The game's scripts and the stand-in engine keep statics, so tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Each test starts on a fresh scene 0, through the start's own commands.</summary>
public abstract class GameTest
{
	protected GameTest()
	{
		Restart(0);
	}

	/// <summary>Starts the program again with this saved total, the statics as a new run has them.</summary>
	protected static void Restart(int genelscore)
	{
		HUD.sahasec1 = HUD.sahasec2 = HUD.sahasec3 = false;
		Time.timeScale = 1;
		PlayerPrefs.SetInt("genelscore", genelscore);
		PlayerPrefs.SetInt("sahasecimi", 0);
		Commands.Start();
	}

	/// <summary>Runs the commands and returns all they printed.</summary>
	protected static string Play(params string[] lines)
	{
		return string.Concat(lines.Select(Commands.Run));
	}

	protected static string[] Repeat(string line, int times)
	{
		return Enumerable.Repeat(line, times).ToArray();
	}

	protected static GameObject Find(string name)
	{
		return Commands.Find(name);
	}

	protected static bool Shows(string text)
	{
		return Engine.Drawn.Any(line => line.Contains(text));
	}

	protected static HUD Hud { get { return Find("HUD").GetComponent<HUD>(); } }
	protected static Shoot Shooter { get { return Find("PlayerCamera").GetComponent<Shoot>(); } }
}
