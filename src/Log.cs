using System;

namespace ETHotfix
{
	/// <summary>The hotfix side's log; it writes through the model side's.</summary>
	public static class Log
	{
		public static void Debug(string message)
		{
			ETModel.Log.Debug(message);
		}

		public static void Info(string message)
		{
			ETModel.Log.Info(message);
		}

		public static void Warning(string message)
		{
			ETModel.Log.Warning(message);
		}

		public static void Error(string message)
		{
			ETModel.Log.Error(message);
		}

		public static void Error(Exception e)
		{
			ETModel.Log.Error(e);
		}

		/// <summary>The message formatted with the arguments (string.Format: arguments without a place are left out).</summary>
		public static void Error(string message, params object[] args)
		{
			ETModel.Log.Error(string.Format(message, args));
		}
	}
}
