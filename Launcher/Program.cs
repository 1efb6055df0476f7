using System;
using System.Collections.Concurrent;
using System.Diagnostics;
using System.Threading;
using UnityEngine;
using UnityEngine.LowLevel;

namespace Launcher
{
	/// <summary>
	/// The Unity player's part: creates the "Global" GameObject with ETModel.Init, then runs the frame
	/// loop (real frame time) until Application.Quit, the end of standard input, or --frames N.
	/// Lines read from standard input are the screen and touch: see Terminal.
	/// </summary>
	public static class Program
	{
		private const float FrameSeconds = 1f / 30;

		public static int Main(string[] args)
		{
			int frames = -1;
			for (int i = 0; i + 1 < args.Length; ++i)
			{
				if (args[i] == "--frames")
				{
					frames = int.Parse(args[i + 1]);
				}
			}

			ConcurrentQueue<string> lines = new ConcurrentQueue<string>();
			bool inputEnded = false;
			Thread reader = new Thread(() =>
			{
				string line;
				while ((line = Console.ReadLine()) != null)
				{
					lines.Enqueue(line);
				}
				inputEnded = true;
			}) { IsBackground = true };
			reader.Start();

			GameObject global = new GameObject("Global");
			global.AddComponent<ETModel.Init>();

			Stopwatch clock = Stopwatch.StartNew();
			double last = 0;
			for (int frame = 0; frames < 0 || frame < frames; ++frame)
			{
				double now = clock.Elapsed.TotalSeconds;
				PlayerLoop.Frame((float)(now - last));
				last = now;
				while (lines.TryDequeue(out string line))
				{
					// As the player logs an exception thrown in a touch's handler and goes on.
					try
					{
						Terminal.Run(line);
					}
					catch (Exception e)
					{
						UnityEngine.Debug.LogException(e);
					}
				}
				if (PlayerLoop.QuitRequested || (frames < 0 && inputEnded && lines.IsEmpty && Terminal.Idle))
				{
					break;
				}
				double spare = FrameSeconds - (clock.Elapsed.TotalSeconds - now);
				if (spare > 0)
				{
					Thread.Sleep(TimeSpan.FromSeconds(spare));
				}
			}
			PlayerLoop.SendToAll("OnApplicationQuit");
			return 0;
		}
	}
}
