// The start: does the engine's part and no more. It registers the scene builders, loads the first scene and
// runs the commands read from the file named as argument, or from standard input.
using System;
using System.IO;

namespace Host
{
	public static class Program
	{
		public static int Main(string[] args)
		{
			Scenes.Register();
			Commands commands = new Commands(Console.Out);
			TextReader input = args.Length > 0 ? new StreamReader(args[0]) : Console.In;
			string line;
			while ((line = input.ReadLine()) != null)
				if (!commands.Run(line)) break;
			return 0;
		}
	}
}
