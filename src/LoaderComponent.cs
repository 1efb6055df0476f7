/*
 * Finds every type marked with LoaderAttribute, keeps one instance per attribute Type, and tracks
 * which one is current so progress and finishing go to it.
 */
using ETModel;
using System.Collections.Generic;

namespace ETHotfix
{
    [ObjectSystem]
    public class LoaderComponentAwakeSystem : AwakeSystem<LoaderComponent>
    {
        public override void Awake(LoaderComponent self)
        {
            self.Awake();
        }
    }

    public class LoaderComponent : Component
    {
        #region 属性
        public string CurrentLoader = "None";
        public ETTaskCompletionSource Tcs { get; set; }
        private readonly Dictionary<string, LoaderBase> LoaderBaseDic = new Dictionary<string, LoaderBase>();
        #endregion

        /// <summary>
        /// Dictionary.Add throws if two loaders share one attribute Type, and the as cast stores
        /// null for a marked type that does not derive from LoaderBase.
        /// </summary>
        public void Awake()
        {
            LoaderBaseDic.Clear();
            foreach(System.Type type in Game.EventSystem.GetTypes())
            {
                object[] searchs = type.GetCustomAttributes(typeof(LoaderAttribute), false);
                if (searchs.Length <= 0)
                {
                    continue;
                }
                LoaderAttribute attribute = searchs[0] as LoaderAttribute;
                LoaderBase loaderBase = System.Activator.CreateInstance(type) as LoaderBase;
                LoaderBaseDic.Add(attribute.Type,loaderBase);
            }
        }

        #region EnterLoader
        // 进入场景
        public LoaderBase EnterLoader(string scene)
        {
            // An unknown scene logs an error, returns null, and leaves CurrentLoader and Tcs
            // unchanged. A known scene becomes current, runs Init and gets a fresh completion
            // source.
            LoaderBase loader = null;
            if (LoaderBaseDic.ContainsKey(scene))
            {
                loader = LoaderBaseDic[scene];
                CurrentLoader = scene;
                loader.Init();
                Tcs = new ETTaskCompletionSource();
            }
            else
            {
                Log.Error("进入的场景不存在：" + scene);
            }
            return loader;
        }
        #endregion

        #region Finish
        /// <summary>
        /// Marks the current loader finished, then waits for Tcs to be completed elsewhere. With no
        /// matching loader, such as the initial "None", it returns at once.
        /// </summary>
        public async ETTask Finish()
        {
            if (LoaderBaseDic.ContainsKey(CurrentLoader))
            {
                LoaderBaseDic[CurrentLoader].Finish();
                await Tcs.Task;
            }
        }
        #endregion

        #region GetData
        /// <summary>
        /// Reports 0 until a known loader has been entered.
        /// </summary>
        public int Progress
        {
            get
            {
                if (LoaderBaseDic.ContainsKey(CurrentLoader))
                {
                    return LoaderBaseDic[CurrentLoader].GetProgress();
                }
                return 0;
            }
        }
        #endregion

        public bool IsInitLoader()
        {
            return CurrentLoader == "Init";
        }
    }
}
