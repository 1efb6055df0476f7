/*
 * Binds the Item_Card label from the Card_PAMAN@PAMANGame package to an ET component that exposes
 * its content and state controllers and its number text field. Callers create it directly, create
 * it asynchronously, or reuse a registered wrapper through GetFromPool. The AwakeSystem at the
 * bottom forwards the GObject passed to it into Awake, which fills the fields and registers the
 * wrapper in GObjectHelper. Dispose removes that registration and nulls every field.
 */
using System;
using ETModel;

//此文件为FGUI编辑器自动生成，双击自动跳转并生成对应类，不要手动修改!!
namespace ETHotfix
{
    public sealed class FUIItem_Card: FUI
    {
        public const string UIPackageName = "Card_PAMAN@PAMANGame";
        public const string UIResName = "Item_Card";
        /// <summary>
        /// FGUI GObject
        /// </summary>
        public FairyGUI.GLabel self;
        /// <summary>
        /// self中的Controller
        /// </summary>
        public FairyGUI.Controller content;
        /// <summary>
        /// self中的Controller
        /// </summary>
        public FairyGUI.Controller state;
        /// <summary>
        /// self中的成员
        /// </summary>
        public FairyGUI.GTextField number;

        private static FairyGUI.GObject CreateGObject()
        {
            return FairyGUI.UIPackage.CreateObject(UIPackageName, UIResName);
        }

        private static void CreateGObjectAsync(FairyGUI.UIPackage.CreateObjectCallback result)
        {
            FairyGUI.UIPackage.CreateObjectAsync(UIPackageName, UIResName, result);
        }

        public static FUIItem_Card CreateInstance()
        {
            return ComponentFactory.Create<FUIItem_Card, FairyGUI.GObject>(CreateGObject(), false);
        }
        public static async ETModel.ETTask<FUIItem_Card> CreateInstanceAsync(Entity domain)
        {
            ETTaskCompletionSource<FUIItem_Card> tcs = new ETTaskCompletionSource<FUIItem_Card>();
            CreateGObjectAsync((go) =>
            {
                tcs.SetResult(ComponentFactory.Create<FUIItem_Card, FairyGUI.GObject>(go, false));
            });
            return await tcs.Task;
        }

        public static FUIItem_Card Create(FairyGUI.GObject go)
        {
            return ComponentFactory.Create<FUIItem_Card, FairyGUI.GObject>(go, false);
        }

        public static FUIItem_Card GetFromPool(FairyGUI.GObject go)
        {
            FUIItem_Card fui = GObjectHelper.Get<FUIItem_Card>(go);
            if(fui == null)
            {
            	fui = Create(go);
            }
            fui.isFromFGUIPool = true;
            return fui;
        }

        public void Awake(FairyGUI.GObject go)
        {
            // A null go leaves every field, GObject included, unset and skips registration, so
            // such a wrapper is never found by GetFromPool.
            if (go == null)
            {
                return;
            }
            GObject = go;
            if (string.IsNullOrWhiteSpace(Name))
            {
                Name = Id.ToString();
            }
            self = (FairyGUI.GLabel)go;
            GObjectHelper.Add(self, this);
            FairyGUI.GComponent com = go.asCom;
            if (com != null)
            {
                content = com.GetController("content");
                state = com.GetController("state");
                // GetChild returns null for a missing child and casting null succeeds, so an
                // absent number child leaves this null; a child of another type makes the cast
                // throw.
                number = (FairyGUI.GTextField)com.GetChild("number");
            }
        }

        public override void Dispose()
        {
            if(IsDisposed)
            {
                return;
            }
            // Dropping the GObjectHelper entry below keeps GetFromPool from returning this
            // disposed wrapper for the same object.
            base.Dispose();
            //对自身成员进行移除操作
            GObjectHelper.Remove(self);
            self = null;
            content = null;
            state = null;
            number = null;
        }
    }

    /// <summary>
    /// Registered through ObjectSystem so the ET event system calls it with the GObject supplied
    /// when the component is created; it only forwards to the instance Awake.
    /// </summary>
    [ObjectSystem]
    public class FUIItem_CardAwakeSystem : AwakeSystem<FUIItem_Card, FairyGUI.GObject>
    {
        public override void Awake(FUIItem_Card self, FairyGUI.GObject go)
        {
            self.Awake(go);
        }
    }
}
