using System;

namespace ETHotfix
{
	/// <summary>Which side of the program loads a config table (flags).</summary>
	[Flags]
	public enum AppType
	{
		None = 0,
		ClientH = 1,
		ClientM = 1 << 1,
	}

	/// <summary>Marks an ACategory class; Type holds the AppType flags of the sides that load it.</summary>
	[AttributeUsage(AttributeTargets.Class)]
	public class ConfigAttribute : Attribute
	{
		public AppType Type { get; }

		public ConfigAttribute(int type)
		{
			this.Type = (AppType)type;
		}
	}
}
