/*
 * Every level goes through Write, which prints "[Level] message" as one console line. An exception
 * is logged through its ToString, which includes the stack trace.
 */
using System;

namespace ETModel
{
	/// <summary>
	/// The program's log: one line a message on the console, with its level.
	/// </summary>
	public static class Log
	{
		private static void Write(string level, string message)
		{
			Console.WriteLine($"[{level}] {message}");
		}

		public static void Trace(string message)
		{
			Write("Trace", message);
		}

		public static void Debug(string message)
		{
			Write("Debug", message);
		}

		public static void Info(string message)
		{
			Write("Info", message);
		}

		public static void Warning(string message)
		{
			Write("Warning", message);
		}

		public static void Error(string message)
		{
			Write("Error", message);
		}

		public static void Error(Exception e)
		{
			Write("Error", e.ToString());
		}

		public static void Msg(object message)
		{
			// Objects are serialised to JSON and logged at Debug level.
			Write("Debug", JsonHelper.ToJson(message));
		}
	}
}
