using System;
using System.Collections.Generic;
using System.Linq;

namespace ETHotfix
{
	public abstract class ACategory : Object
	{
		public abstract Type ConfigType { get; }
		public abstract IConfig[] GetAll();
		public abstract IConfig TryGet(int type);
	}

	/// <summary>
	/// One [Config] table per row type T, keyed by Id: the text asset named after T in the
	/// config.unity3d bundle, one JSON object a line.
	/// </summary>
	public abstract class ACategory<T> : ACategory where T : IConfig
	{
		protected Dictionary<long, IConfig> dict;

		public override void BeginInit()
		{
			this.dict = new Dictionary<long, IConfig>();
			string[] ss = ConfigHelper.GetText(typeof (T).Name).Split(new string[]{"\n"}, StringSplitOptions.None);
			foreach (string s in ss)
			{
				string str = s.Trim();
				if (str == "")
				{
					continue;
				}
				try
				{
					T t = ConfigHelper.ToObject<T>(str);
					this.dict.Add(t.Id, t);
				}
				catch (Exception e)
				{
					throw new Exception($"parser json fail: {str}", e);
				}
			}
		}

		public override Type ConfigType
		{
			get
			{
				return typeof (T);
			}
		}

		public override IConfig TryGet(int type)
		{
			IConfig t;
			return this.dict.TryGetValue(type, out t) ? t : null;
		}

		public override IConfig[] GetAll()
		{
			return this.dict.Values.ToArray();
		}
	}
}
