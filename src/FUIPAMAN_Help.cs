/*
 * Wraps the PAMAN_Help panel: a close button, two lists (Itemlist and pageList) and left and right
 * tabs, each tab wrapped as its own FUIBtn_helpTab_Paman. Awake, reached through the AwakeSystem
 * below, casts the plain children, builds the two tab wrappers and registers the panel in
 * GObjectHelper. Dispose unregisters the panel, disposes both tab wrappers and clears every field,
 * so the panel controls the tabs' lifetime.
 */
using System;
using ETModel;

//此文件为FGUI编辑器自动生成，双击自动跳转并生成对应类，不要手动修改!!
namespace ETHotfix
{
    public sealed class FUIPAMAN_Help: FUI
    {
        public const string UIPackageName = "Card_PAMAN@PAMANGame";
        public const string UIResName = "PAMAN_Help";
        /// <summary>
        /// FGUI GObject
        /// </summary>
        public FairyGUI.GComponent self;
        /// <summary>
        /// self中的成员
        /// </summary>
        public FairyGUI.GButton closeButton;
        /// <summary>
        /// self中的成员
        /// </summary>
        public FairyGUI.GList Itemlist;
        /// <summary>
        /// self中的成员
        /// </summary>
        public FUIBtn_helpTab_Paman left;
        /// <summary>
        /// self中的成员
        /// </summary>
        public FUIBtn_helpTab_Paman right;
        /// <summary>
        /// self中的成员
        /// </summary>
        public FairyGUI.GList pageList;

        private static FairyGUI.GObject CreateGObject()
        {
            return FairyGUI.UIPackage.CreateObject(UIPackageName, UIResName);
        }

        private static void CreateGObjectAsync(FairyGUI.UIPackage.CreateObjectCallback result)
        {
            FairyGUI.UIPackage.CreateObjectAsync(UIPackageName, UIResName, result);
        }

        public static FUIPAMAN_Help CreateInstance()
        {
            return ComponentFactory.Create<FUIPAMAN_Help, FairyGUI.GObject>(CreateGObject(), false);
        }
        public static async ETModel.ETTask<FUIPAMAN_Help> CreateInstanceAsync(Entity domain)
        {
            ETTaskCompletionSource<FUIPAMAN_Help> tcs = new ETTaskCompletionSource<FUIPAMAN_Help>();
            // The returned task completes from the FairyGUI callback, once the panel object exists
            // and its wrapper is built.
            CreateGObjectAsync((go) =>
            {
                tcs.SetResult(ComponentFactory.Create<FUIPAMAN_Help, FairyGUI.GObject>(go, false));
            });
            return await tcs.Task;
        }

        public static FUIPAMAN_Help Create(FairyGUI.GObject go)
        {
            return ComponentFactory.Create<FUIPAMAN_Help, FairyGUI.GObject>(go, false);
        }

        public static FUIPAMAN_Help GetFromPool(FairyGUI.GObject go)
        {
            // A wrapper registered for go by an earlier Awake is returned as is; otherwise a new
            // one is created, and both are flagged as pooled.
            FUIPAMAN_Help fui = GObjectHelper.Get<FUIPAMAN_Help>(go);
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
            if (string.IsNullOrWhiteSpace(Name))
            {
                Name = Id.ToString();
            }
            // go must be a GComponent; other types make this cast throw, while missing plain
            // children below just leave their fields null.
            self = (FairyGUI.GComponent)go;
            GObjectHelper.Add(self, this);
            FairyGUI.GComponent com = go.asCom;
            if (com != null)
            {
                closeButton = (FairyGUI.GButton)com.GetChild("closeButton");
                Itemlist = (FairyGUI.GList)com.GetChild("Itemlist");
                // Each tab child is wrapped by FUIBtn_helpTab_Paman.Create, giving it a component
                // of its own that this panel must dispose.
                left = FUIBtn_helpTab_Paman.Create(com.GetChild("left"));
                right = FUIBtn_helpTab_Paman.Create(com.GetChild("right"));
                pageList = (FairyGUI.GList)com.GetChild("pageList");
            }
        }

        public override void Dispose()
        {
            if(IsDisposed)
            {
                return;
            }
            base.Dispose();
            //对自身成员进行移除操作
            GObjectHelper.Remove(self);
            self = null;
            closeButton = null;
            Itemlist = null;
            // The tab wrappers were created by this panel in Awake, so it disposes them before
            // dropping the references.
            left.Dispose();
            left = null;
            right.Dispose();
            right = null;
            pageList = null;
        }
    }

    [ObjectSystem]
    public class FUIPAMAN_HelpAwakeSystem : AwakeSystem<FUIPAMAN_Help, FairyGUI.GObject>
    {
        /// <summary>
        /// ET event system entry point for a newly created FUIPAMAN_Help; it passes the GObject
        /// given at creation to Awake.
        /// </summary>
        public override void Awake(FUIPAMAN_Help self, FairyGUI.GObject go)
        {
            self.Awake(go);
        }
    }
}
