/*
 * Loads the hotfix assembly by name, binds static methods of its ETHotfix.Init type to delegates
 * and runs its Start. LoadHotfixAssembly must come before GotoHotfix, which reads the loaded
 * assembly, and the delegates stay null until GotoHotfix binds them, so callers invoke them with
 * ?.Invoke.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace ETModel
{
	/// <summary>
	/// Loads the hotfix assembly (Hotfix.dll beside the player) and calls its ETHotfix.Init:
	/// Start once, then Update, LateUpdate, OnApplicationPause and OnApplicationQuit.
	/// </summary>
	public sealed class Hotfix
	{
		private Assembly assembly;

		public Action Update;
		public Action LateUpdate;
		public Action OnApplicationQuit;
		public Action<bool> OnApplicationPause;

		public Assembly Assembly => this.assembly;

		public void LoadHotfixAssembly()
		{
			this.assembly = Assembly.Load("Hotfix");
		}

		public List<Type> GetHotfixTypes()
		{
			// Before LoadHotfixAssembly the assembly is null, so this yields an empty list instead
			// of throwing.
			return this.assembly?.GetTypes().ToList() ?? new List<Type>();
		}

		public void GotoHotfix()
		{
			Type init = this.assembly.GetType("ETHotfix.Init");
			this.Update = (Action)Delegate.CreateDelegate(typeof(Action), init, "Update");
			this.LateUpdate = (Action)Delegate.CreateDelegate(typeof(Action), init, "LateUpdate");
			this.OnApplicationQuit = (Action)Delegate.CreateDelegate(typeof(Action), init, "OnApplicationQuit");
			this.OnApplicationPause = (Action<bool>)Delegate.CreateDelegate(typeof(Action<bool>), init, "OnApplicationPause");
			init.GetMethod("Start").Invoke(null, null);
		}
	}
}
