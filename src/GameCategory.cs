/*
 * Config tables: during BeginInit the generic category loads a text asset named after T, parses
 * one JSON object per line into T and indexes the results by Id. The non-generic base lets callers
 * handle any table through its config type.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace ETHotfix
{
    public abstract class GameCategory : Object
    {
        public abstract Type ConfigType { get; }  // 配置的类型
        public abstract IGameConfig GetOne();
        public abstract IGameConfig[] GetAll();
        public abstract IGameConfig TryGet(int type);
    }

    public abstract class GameCategory<T> : GameCategory where T : IGameConfig
    {
        protected Dictionary<long, IGameConfig> dict;

        public override void BeginInit()
        {
            this.dict = new Dictionary<long, IGameConfig>();
            // Lines are split on \n only; the Trim below strips any trailing \r, and blank lines
            // are skipped.
            string[] ss = GameConfigHelper.GetText(typeof (T).Name).Split(new string[]{"\n"}, StringSplitOptions.None);
            foreach (string s in ss)
            {
                try
                {
                    string str = s.Trim();
                    if (str == "")
                    {
                        continue;
                    }
                    T t = ConfigHelper.ToObject<T>(str);
                    // A duplicate Id makes Add throw, and that is wrapped with the offending line
                    // just like a parse error.
                    this.dict.Add(t.Id, t);
                }
                catch (Exception e)
                {
                    throw new Exception($"parser json fail: {s}", e);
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

        public override void EndInit()
        {
        }

        public override IGameConfig TryGet(int type)
        {
            IGameConfig t;
            // The int argument widens to a long key; an unknown id gives null.
            return this.dict.TryGetValue(type, out t) ? t : null;
        }

        public override IGameConfig[] GetAll()
        {
            return this.dict.Values.ToArray();
        }

        public override IGameConfig GetOne()
        {
            // Throws if the table has no entries.
            return this.dict.Values.First();
        }
    }
}
