using System;
using System.Collections.Generic;

namespace ETHotfix
{
	[ObjectSystem]
	public class ConfigComponentAwakeSystem : AwakeSystem<ConfigComponent>
	{
		public override void Awake(ConfigComponent self)
		{
			self.Load();
		}
	}

	/// <summary>
	/// The [Config] tables of the hotfix side (AppType.ClientH), read from the config.unity3d bundle
	/// when added (the bundle must be loaded then).
	/// </summary>
	public class ConfigComponent : Component
	{
		private readonly Dictionary<Type, ACategory> allConfig = new Dictionary<Type, ACategory>();

		public void Load()
		{
			this.allConfig.Clear();
			foreach (Type type in Game.EventSystem.GetTypes())
			{
				object[] attrs = type.GetCustomAttributes(typeof(ConfigAttribute), false);
				if (attrs.Length == 0)
				{
					continue;
				}
				ConfigAttribute configAttribute = (ConfigAttribute)attrs[0];
				if ((configAttribute.Type & AppType.ClientH) == 0)
				{
					continue;
				}
				ACategory category = Activator.CreateInstance(type) as ACategory;
				if (category == null)
				{
					throw new Exception($"class: {type.Name} not inherit from ACategory");
				}
				category.BeginInit();
				category.EndInit();
				this.allConfig[category.ConfigType] = category;
			}
		}

		/// <summary>Throws when the table is not loaded; an unknown id gives null.</summary>
		public IConfig Get(Type type, int id)
		{
			if (!this.allConfig.TryGetValue(type, out ACategory category))
			{
				throw new Exception($"ConfigComponent not found key: {type.FullName}");
			}
			return category.TryGet(id);
		}

		public IConfig[] GetAll(Type type)
		{
			if (!this.allConfig.TryGetValue(type, out ACategory category))
			{
				throw new Exception($"ConfigComponent not found key: {type.FullName}");
			}
			return category.GetAll();
		}

		public override void Dispose()
		{
			if (this.IsDisposed)
			{
				return;
			}
			base.Dispose();
			this.allConfig.Clear();
		}
	}
}
