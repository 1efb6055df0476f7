/*
 * Collects every type carrying the GlobalCache attribute into a list on Awake, and resets all of
 * them when ResetAllCache is called. Discovery uses the event system's type list. A new cache
 * therefore only needs the attribute and a GlobalCacheBase subclass with a public parameterless
 * constructor.
 */
using System;
using System.Collections.Generic;
using ETModel;

namespace ETHotfix
{
    /// <summary>
    /// 全局缓存
    /// </summary>
    public abstract class GlobalCacheBase
    {
        public abstract void ResetCache();
    }
    
    [ObjectSystem]
    public class GlobalCacheComponentAwakeSystem : AwakeSystem<GlobalCacheComponent>
    {
        public override void Awake(GlobalCacheComponent self)
        {
            self.Awake();
        }
    }
    
    /// <summary>
    /// 全局缓存管理
    /// </summary>
    public class GlobalCacheComponent : Component
    {
        private readonly List<GlobalCacheBase> globalCacheBases = new List<GlobalCacheBase>();

        public void Awake()
        {
            // Clearing first keeps a repeated Awake from holding each cache twice.
            globalCacheBases.Clear();
            foreach (Type type in Game.EventSystem.GetTypes()) 
            {
                // Inherited attributes are ignored, so a subclass of a marked cache is picked up
                // only if it carries the attribute itself.
                if (type.GetCustomAttributes(typeof (GlobalCacheAttribute), false).Length == 0)
                {
                    continue;
                }
                
                GlobalCacheBase globalCacheBase = Activator.CreateInstance(type) as GlobalCacheBase;
                globalCacheBases.Add(globalCacheBase);
            }
        }

        /// <summary>
        /// 重置所有缓存
        /// </summary>
        public void ResetAllCache()
        {
            // Caches are reset in the order the type list returned them.
            for (int i = 0; i < globalCacheBases.Count; i++)
            {
                globalCacheBases[i].ResetCache();
            }
        }
    }
}
