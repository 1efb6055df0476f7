/*
 * Wraps the PAMAN_JackPotChose component, which exposes only a GList named list, as an ET
 * component. The static factories build a new package object or wrap a given one, and the
 * AwakeSystem below forwards that object to Awake. Awake binds list and registers the wrapper in
 * GObjectHelper so GetFromPool can find it. Dispose removes the registration and clears both
 * fields.
 */
using System;
using ETModel;

//此文件为FGUI编辑器自动生成，双击自动跳转并生成对应类，不要手动修改!!
namespace ETHotfix
{
    public sealed class FUIPAMAN_JackPotChose: FUI
    {
        public const string UIPackageName = "Card_PAMAN@PAMANGame";
        public const string UIResName = "PAMAN_JackPotChose";
        /// <summary>
        /// FGUI GObject
        /// </summary>
        public FairyGUI.GComponent self;
        /// <summary>
        /// self中的成员
        /// </summary>
        public FairyGUI.GList list;

        private static FairyGUI.GObject CreateGObject()
        {
            return FairyGUI.UIPackage.CreateObject(UIPackageName, UIResName);
        }

        private static void CreateGObjectAsync(FairyGUI.UIPackage.CreateObjectCallback result)
        {
            FairyGUI.UIPackage.CreateObjectAsync(UIPackageName, UIResName, result);
        }

        public static FUIPAMAN_JackPotChose CreateInstance()
        {
            return ComponentFactory.Create<FUIPAMAN_JackPotChose, FairyGUI.GObject>(CreateGObject(), false);
        }
        public static async ETModel.ETTask<FUIPAMAN_JackPotChose> CreateInstanceAsync(Entity domain)
        {
            ETTaskCompletionSource<FUIPAMAN_JackPotChose> tcs = new ETTaskCompletionSource<FUIPAMAN_JackPotChose>();
            // Creation is asynchronous in FairyGUI, so the wrapper is made in the callback and
            // returned once the task is completed.
            CreateGObjectAsync((go) =>
            {
                tcs.SetResult(ComponentFactory.Create<FUIPAMAN_JackPotChose, FairyGUI.GObject>(go, false));
            });
            return await tcs.Task;
        }

        public static FUIPAMAN_JackPotChose Create(FairyGUI.GObject go)
        {
            return ComponentFactory.Create<FUIPAMAN_JackPotChose, FairyGUI.GObject>(go, false);
        }

        public static FUIPAMAN_JackPotChose GetFromPool(FairyGUI.GObject go)
        {
            FUIPAMAN_JackPotChose fui = GObjectHelper.Get<FUIPAMAN_JackPotChose>(go);
            if(fui == null)
            {
            	fui = Create(go);
            }
            fui.isFromFGUIPool = true;
            return fui;
        }

        public void Awake(FairyGUI.GObject go)
        {
            if (go == null)
            {
                return;
            }
            GObject = go;
            // An unnamed wrapper takes its Id as name, e.g. Id 7 becomes "7"; an existing name is
            // kept.
            if (string.IsNullOrWhiteSpace(Name))
            {
                Name = Id.ToString();
            }
            self = (FairyGUI.GComponent)go;
            GObjectHelper.Add(self, this);
            FairyGUI.GComponent com = go.asCom;
            if (com != null)
            {
                // A missing list child leaves list null, because casting the null from GetChild
                // succeeds; a non-list child makes it throw.
                list = (FairyGUI.GList)com.GetChild("list");
            }
        }

        public override void Dispose()
        {
            if(IsDisposed)
            {
                return;
            }
            // Removing the GObjectHelper entry below stops GetFromPool from handing out this
            // disposed wrapper for the same object.
            base.Dispose();
            //对自身成员进行移除操作
            GObjectHelper.Remove(self);
            self = null;
            list = null;
        }
    }

    [ObjectSystem]
    public class FUIPAMAN_JackPotChoseAwakeSystem : AwakeSystem<FUIPAMAN_JackPotChose, FairyGUI.GObject>
    {
        public override void Awake(FUIPAMAN_JackPotChose self, FairyGUI.GObject go)
        {
            self.Awake(go);
        }
    }
}
