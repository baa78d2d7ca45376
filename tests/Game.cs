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
	/// <summary>
	/// Each game gets its own folder, so no test reads another's saves.
	/// </summary>
	public readonly string DataPath = Path.Combine(Path.GetTempPath(), "vm-test-" + Guid.NewGuid().ToString("N"));

	public Game(string scene = null, bool english = true)
	{
		// The culture is set before Restart, because the screen texts checked by Sees depend on
		// the language.
		CultureInfo.CurrentUICulture = new CultureInfo(english ? "en-US" : "ja-JP");
		// The folder is set before the first Global exists, so Global reads and writes there.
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
		// Global is a static singleton shared by every test, hence the assembly attribute that
		// runs tests one at a time.
		typeof(Global).GetField("mInstance", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, null);
	}

	public static SaveData Save { get { return Global.Instance.GetSaveData(); } }

	// a monster is born now (the time since the last stop is nil)
	public static void Breed(MonsterId.ID id)
	{
		Global.Instance.ChangeMonster(id, true);
		// Resume time is now, so the catch-up on load has no time to run.
		Save.mResumeTime = (int)TimeUtil.GetUnixTime(DateTime.Now);
	}

	public static T Find<T>(string name) where T : UnityEngine.Component
	{
		foreach (UnityEngine.GameObject obj in UnityEngine.PlayerLoop.Objects()) {
			if (obj.name == name && obj.GetComponent<T>() != null) {
				return obj.GetComponent<T>();
			}
		}
		return null;
	}

	// runs the commands and returns what the host answered to them
	public string Run(params string[] commands)
	{
		// Cleared first so the result holds only these commands' output.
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

	// each text is on screen (the whole screen is the failure message)
	public void Sees(params string[] texts)
	{
		string show = Show();
		foreach (string text in texts) {
			Assert.True(show.Contains(text), "not on screen: " + text + "\n" + show);
		}
	}

	public void Dispose()
	{
		if (Directory.Exists(DataPath)) {
			Directory.Delete(DataPath, true);
		}
	}
}
