using System;
using System.IO;
using System.Text;

// The console player: `dotnet run --project player -- --prefs FILE`, then one command a line on
// standard input. Command output goes to standard output, Debug.Log to standard error.
public static class Program
{
	public static int Main(string[] args)
	{
		string prefs = null;
		for (int i = 0; i < args.Length; i++)
		{
			if (args[i] == "--prefs" && i + 1 < args.Length)
				prefs = args[++i];
			else if (args[i] == "--help" || args[i] == "-h")
			{
				Console.WriteLine("usage: dotnet run --project player -- [--prefs FILE]");
				Console.WriteLine("commands: click NAME [METHOD] | key escape | touch X Y | drag X Y | release | wait SECONDS | show NAME | prefs [KEY] | scene | quit");
				return 0;
			}
			else
			{
				Console.Error.WriteLine("unknown argument: " + args[i]);
				return 2;
			}
		}
		Console.OutputEncoding = new UTF8Encoding(false);
		TextWriter err = Console.Error;
		using (var session = new Session(prefs, s => err.WriteLine(s)))
		{
			string line;
			while (!session.Ended && (line = Console.In.ReadLine()) != null)
			{
				string result = session.Do(line);
				if (!string.IsNullOrEmpty(result))
					Console.Out.WriteLine(result);
				Console.Out.Flush();
			}
		}
		return 0;
	}
}
