/*
 * Registry of red-dot handlers. Awake creates an instance of each event-system type that carries
 * RedDotAttribute and stores it under the attribute's Type string. The request methods then call
 * one handler by key, or all of them.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using ETModel;

namespace ETHotfix
{
    [ObjectSystem]
    public class RedDotComponentAwakeSystem : AwakeSystem<RedDotComponent>
    {
        public override void Awake(RedDotComponent self)
        {
            self.Awake();
        }
    }
    public class RedDotComponent : Component
    {
        private readonly Dictionary<string, RedDotBase> redDotBaseDic = new Dictionary<string, RedDotBase>();

        /// <summary>
        /// 初始化
        /// </summary>
        public void Awake()
        {
            redDotBaseDic.Clear();

            foreach (Type type in Game.EventSystem.GetTypes())
            {
                object[] objects = type.GetCustomAttributes(typeof(RedDotAttribute), false);
                if (objects.Length == 0)
                {
                    continue;
                }
                RedDotAttribute attribute = objects[0] as RedDotAttribute;
                // Activator.CreateInstance needs a parameterless constructor on each marked class.
                object o = Activator.CreateInstance(type);
                RedDotBase redDot = o as RedDotBase;
                // Add throws on a duplicate key, so two classes with the same Type string make
                // Awake fail.
                redDotBaseDic.Add(attribute.Type, redDot);
            }
        }

        public void RequestRedDot(string name)
        {
            // Unknown names are ignored.
            if (redDotBaseDic.ContainsKey(name))
            {
                redDotBaseDic[name].RequestRedDot();
            }
        }

        public void RequestAllRedDot()
        {
            foreach (RedDotBase redDot in redDotBaseDic.Values)
            {
                redDot.RequestRedDot();
            }
        }
    }
}
