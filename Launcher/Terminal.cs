using System;

namespace Launcher
{
	/// <summary>The terminal in place of the screen: each line read is one command.</summary>
	public static class Terminal
	{
		/// <summary>No command is still running.</summary>
		public static bool Idle => true;

		public static void Run(string line)
		{
			string[] words = line.Trim().Split(' ', 2);
			switch (words[0])
			{
				case "":
					break;
				case "quit":
					UnityEngine.Application.Quit();
					break;
				default:
					Console.WriteLine($"unknown command: {words[0]}");
					break;
			}
		}
	}
}
