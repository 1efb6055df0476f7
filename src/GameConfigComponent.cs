/*
 * Loads the config categories named by the given ids and serves lookups by config type. Load scans
 * every type the event system knows for a GameConfigAttribute whose Type matches one id. It
 * instantiates each match as a GameCategory, initialises it and stores it keyed by its ConfigType,
 * not by the category class. Lookups differ only in how they fail: GetOne, Get and GetAll throw
 * when the type was never loaded, while TryGet and GetCategory return null.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

namespace ETHotfix
{
	/// <summary>
	/// 配置组件
	/// </summary>
	public class GameConfigComponent : Component
	{
		private readonly Dictionary<Type, GameCategory> allConfig = new Dictionary<Type, GameCategory>();

		public void Load(params string[] ids)
		{
			string[] files = ids;
			// Each Load replaces every earlier table, so all needed ids must be passed in one
			// call.
			this.allConfig.Clear();
			foreach (Type type in Game.EventSystem.GetTypes())
			{
				object[] attrs = type.GetCustomAttributes(typeof(ETModel.GameConfigAttribute), false);
				if (attrs.Length == 0)
				{
					continue;
				}

				ETModel.GameConfigAttribute configAttribute = attrs[0] as ETModel.GameConfigAttribute;
				foreach (string fileName in files)
				{
					if (!configAttribute.Type.Equals(fileName))
					{
						continue;
					}
					GameCategory category = Activator.CreateInstance(type) as GameCategory;
					if (category == null)
					{
						throw new Exception($"class: {type.Name} not inherit from ACategory");
					}
					// BeginInit does the reading and parsing, so a bad file throws here and aborts
					// the rest of Load.
					category.BeginInit();
					category.EndInit();
					this.allConfig[category.ConfigType] = category;
					break;
				}
			}
		}

		public IGameConfig GetOne(Type type)
		{
			GameCategory category;
			if (!this.allConfig.TryGetValue(type, out category))
			{
				throw new Exception($"ConfigComponent not found key: {type.FullName}");
			}
			return category.GetOne();
		}

		public IGameConfig Get(Type type, int id)
		{
			GameCategory category;
			if (!this.allConfig.TryGetValue(type, out category))
			{
				throw new Exception($"ConfigComponent not found key: {type.FullName}");
			}
			// A loaded type with an unknown id yields null, not an exception.
			return category.TryGet(id);
		}

		public IGameConfig TryGet(Type type, int id)
		{
			GameCategory category;
			if (!this.allConfig.TryGetValue(type, out category))
			{
				return null;
			}
			return category.TryGet(id);
		}

		public IGameConfig[] GetAll(Type type)
		{
			GameCategory category;
			if (!this.allConfig.TryGetValue(type, out category))
			{
				throw new Exception($"ConfigComponent not found key: {type.FullName}");
			}
			return category.GetAll();
		}

		public GameCategory GetCategory(Type type)
		{
			GameCategory category = null;
			if (!this.allConfig.TryGetValue(type, out category))
			{
				return null;
			}
			return category;
		}

		public override void Dispose()
		{
			if (IsDisposed)
			{
				return;
			}

			base.Dispose();

			this.allConfig.Clear();
		}

	}
}
