using System;
using System.IO;
using System.Linq;
using UnityEngine;

// The engine's state is static, so the tests run one at a time.
[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// The game as the host runs it, from its main menu on a fresh engine, keeping what it prints.
/// </summary>
public class Game
{
	readonly StringWriter output = new StringWriter();
	readonly Host host;

	public Game()
	{
		PlayerPrefs.values.Clear();
		Time.timeScale = 1;
		Application.quitting = false;
		player_Health1.lives = 3;
		Console.SetOut(output);
		host = new Host();
	}

	/// <summary>
	/// Runs the commands and returns the lines they printed.
	/// </summary>
	public string[] Do(params string[] commands)
	{
		int start = output.GetStringBuilder().Length;
		foreach (string command in commands)
			host.Run(command);
		return output.ToString().Substring(start).Split(Environment.NewLine, StringSplitOptions.RemoveEmptyEntries);
	}

	public void Tap(string element, int times)
	{
		Do(Enumerable.Repeat("tap " + element, times).ToArray());
	}

	public static int Pref(string key)
	{
		return PlayerPrefs.GetInt(key);
	}
}
