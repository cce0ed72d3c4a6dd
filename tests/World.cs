// Each test starts from an empty world: its own PlayerPrefs file, English, an 800x480 screen, the
// start's own scene builders, and what the program prints captured. The engine stand-in is one world
// for the whole process, so the tests run one at a time.
using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public abstract class World : IDisposable
{
	readonly TextWriter console = Console.Out;
	readonly StringWriter output = new StringWriter();
	readonly string prefsFile = Path.GetTempFileName();

	protected World()
	{
		Engine.Reset();
		Environment.SetEnvironmentVariable("PLAYERPREFS", prefsFile);
		Environment.SetEnvironmentVariable("LANG", "en_US.UTF-8");
		Screen.width = 800;
		Screen.height = 480;
		Screen.dpi = 240f;
		GlobalVariables.Instance().PlayerNames = null;
		GlobalVariables.Instance().currentLoadingScene = string.Empty;
		Scenes.Register();
		Console.SetOut(output);
	}

	public void Dispose()
	{
		Console.SetOut(console);
		File.Delete(prefsFile);
	}

	protected void Prefs(params string[] lines) { File.WriteAllLines(prefsFile, lines); }

	/// <summary>What the program printed since the last call.</summary>
	protected string Output()
	{
		string printed = output.ToString();
		output.GetStringBuilder().Clear();
		return printed;
	}

	protected static int Count(string text, string part) { return text.Split(part).Length - 1; }

	protected static void Open(string scene)
	{
		Application.LoadLevel(scene);
		Run("wait 0.25");
	}

	protected static void Run(params string[] commands)
	{
		foreach (string command in commands)
			Program.Command(command);
	}

	protected static GameObject Find(string name) { return GameObject.Find(name); }

	protected static bool Shown(string name) { return GameObject.Find(name) != null; }

	protected static T Get<T>(string name) where T : Component { return GameObject.Find(name).GetComponent<T>(); }
}
