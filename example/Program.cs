// The console host: `dotnet run --project example -- Breeding`, then one command a line on
// standard input (see README.md). At the end of input the app pauses, and so saves.
using System;

public static class Program
{
	public static void Main(string[] args)
	{
		Host host = new Host(Console.Out);
		host.LoadScene(args.Length > 0 ? args[0] : "Breeding");
		string line;
		while ((line = Console.ReadLine()) != null) {
			if (line.Trim().Length == 0) {
				continue;
			}
			Console.WriteLine("> " + line);
			try {
				host.Execute(line);
			} catch (Exception e) {
				Console.WriteLine("error: " + e.Message);
				Console.Error.WriteLine(e);
			}
		}
		host.Execute("pause");
	}
}
