using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Starts the example afresh, with its prefs on a temporary file, and drives it with its own commands.
/// </summary>
public abstract class Game : IDisposable
{
	protected const float Z = -45.26f;
	StringWriter output = new StringWriter();

	protected Game()
	{
		PlayerPrefs.path = Path.GetTempFileName();
		Console.SetOut(output);
		Time.time = 0;
		Application.done = false;
		Input.mouseButton = false;
		Input.acceleration = Vector3.zero;
		Program.Start();
	}

	public void Dispose() => File.Delete(PlayerPrefs.path);

	protected string Output => output.ToString();

	protected int Count(string text) => Output.Split('\n').Count(line => line.Trim() == text);

	protected static void Run(params string[] commands)
	{
		foreach (string command in commands)
			Program.Command(command);
	}

	/// <summary>From the menu through the settings into level 2, steering by Swipe or Shake.</summary>
	protected static void Round(string steering) => Run("hover Setting", "click", "hover " + steering, "click");

	protected static Vector3 Position(string name) => GameObject.Find(name).transform.position;

	/// <summary>Clones a prefab that the level's own spawner holds, there and then, as a spawn would.</summary>
	protected static void Drop(GameObject prefab, Vector3 position) => UnityEngine.Object.Instantiate(prefab, position, Quaternion.identity);
}
