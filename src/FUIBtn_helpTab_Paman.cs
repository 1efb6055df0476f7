/*
 * Wraps the Btn_helpTab_Paman button from the Card_PAMAN@PAMANGame package as an ET component. The
 * static factories build a wrapper around a new or given FairyGUI object, or reuse one already
 * bound to it. Awake binds the button and its state controller and registers the pair in
 * GObjectHelper. Dispose undoes that registration and clears the fields. GetFromPool relies on
 * that registration to find a wrapper already bound to the same object.
 */
using System;
using ETModel;

//此文件为FGUI编辑器自动生成，双击自动跳转并生成对应类，不要手动修改!!
namespace ETHotfix
{
    public sealed class FUIBtn_helpTab_Paman: FUI
    {
        public const string UIPackageName = "Card_PAMAN@PAMANGame";
        public const string UIResName = "Btn_helpTab_Paman";
        /// <summary>
        /// FGUI GObject
        /// </summary>
        public FairyGUI.GButton self;
        /// <summary>
        /// self中的Controller
        /// </summary>
        public FairyGUI.Controller state;

        private static FairyGUI.GObject CreateGObject()
        {
            return FairyGUI.UIPackage.CreateObject(UIPackageName, UIResName);
        }

        private static void CreateGObjectAsync(FairyGUI.UIPackage.CreateObjectCallback result)
        {
            FairyGUI.UIPackage.CreateObjectAsync(UIPackageName, UIResName, result);
        }

        public static FUIBtn_helpTab_Paman CreateInstance()
        {
            return ComponentFactory.Create<FUIBtn_helpTab_Paman, FairyGUI.GObject>(CreateGObject(), false);
        }
        public static async ETModel.ETTask<FUIBtn_helpTab_Paman> CreateInstanceAsync(Entity domain)
        {
            ETTaskCompletionSource<FUIBtn_helpTab_Paman> tcs = new ETTaskCompletionSource<FUIBtn_helpTab_Paman>();
            // The wrapper is built inside the FairyGUI callback, so the awaited task finishes only
            // once the package has produced the object.
            CreateGObjectAsync((go) =>
            {
                tcs.SetResult(ComponentFactory.Create<FUIBtn_helpTab_Paman, FairyGUI.GObject>(go, false));
            });
            return await tcs.Task;
        }

        public static FUIBtn_helpTab_Paman Create(FairyGUI.GObject go)
        {
            return ComponentFactory.Create<FUIBtn_helpTab_Paman, FairyGUI.GObject>(go, false);
        }

        public static FUIBtn_helpTab_Paman GetFromPool(FairyGUI.GObject go)
        {
            // Finds a wrapper that an earlier Awake registered for go; a fresh one is made only
            // when none exists, and either way the result is flagged as pooled.
            FUIBtn_helpTab_Paman fui = GObjectHelper.Get<FUIBtn_helpTab_Paman>(go);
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
            // A blank or whitespace name falls back to the entity Id, e.g. Id 1001 becomes the
            // name "1001".
            if (string.IsNullOrWhiteSpace(Name))
            {
                Name = Id.ToString();
            }
            // go must be a GButton; any other type makes this cast throw.
            self = (FairyGUI.GButton)go;
            GObjectHelper.Add(self, this);
            FairyGUI.GComponent com = go.asCom;
            if (com != null)
            {
                state = com.GetController("state");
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
            state = null;
        }
    }
}
