// Test helper: a fresh game (its own data folder, a new Global) run by the example host.
using System;
using System.Globalization;
using System.IO;
using System.Reflection;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class Game : IDisposable
{
	public readonly StringWriter Output = new StringWriter();
	public readonly Host Host;
	public readonly string DataPath = Path.Combine(Path.GetTempPath(), "vm-test-" + Guid.NewGuid().ToString("N"));

	public Game(string scene = null, bool english = true)
	{
		CultureInfo.CurrentUICulture = new CultureInfo(english ? "en-US" : "ja-JP");
		Environment.SetEnvironmentVariable(UnityEngine.Application.DATA_PATH_VARIABLE, DataPath);
		Restart();
		Host = new Host(Output);
		if (scene != null) {
			Host.LoadScene(scene);
		}
	}

	// the app starts again: Global reads its files anew
	public static void Restart()
	{
		typeof(Global).GetField("mInstance", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, null);
	}

	public static SaveData Save { get { return Global.Instance.GetSaveData(); } }

	// runs the commands and returns what the host answered to them
	public string Run(params string[] commands)
	{
		Output.GetStringBuilder().Clear();
		foreach (string command in commands) {
			Host.Execute(command);
		}
		return Output.ToString();
	}

	public string Show()
	{
		return Host.Show();
	}

	public void Dispose()
	{
		if (Directory.Exists(DataPath)) {
			Directory.Delete(DataPath, true);
		}
	}
}
