/*
 * Wraps the PAMAN_AI_NumFrame component, a text input named content with Btn_Add and Btn_Reduce
 * buttons, as an ET component. FUIPAMAN_AI builds four of these over its frame children through
 * Create and disposes them when it is disposed. Awake, reached via the AwakeSystem below, binds
 * the three members by name and registers the wrapper in GObjectHelper. Dispose removes that entry
 * and clears the fields.
 */
using System;
using ETModel;

//此文件为FGUI编辑器自动生成，双击自动跳转并生成对应类，不要手动修改!!
namespace ETHotfix
{
    public sealed class FUIPAMAN_AI_NumFrame: FUI
    {
        public const string UIPackageName = "Card_PAMAN@PAMANGame";
        public const string UIResName = "PAMAN_AI_NumFrame";
        /// <summary>
        /// FGUI GObject
        /// </summary>
        public FairyGUI.GComponent self;
        /// <summary>
        /// self中的成员
        /// </summary>
        public FairyGUI.GTextInput content;
        /// <summary>
        /// self中的成员
        /// </summary>
        public FairyGUI.GButton Btn_Add;
        /// <summary>
        /// self中的成员
        /// </summary>
        public FairyGUI.GButton Btn_Reduce;

        private static FairyGUI.GObject CreateGObject()
        {
            return FairyGUI.UIPackage.CreateObject(UIPackageName, UIResName);
        }

        private static void CreateGObjectAsync(FairyGUI.UIPackage.CreateObjectCallback result)
        {
            FairyGUI.UIPackage.CreateObjectAsync(UIPackageName, UIResName, result);
        }

        public static FUIPAMAN_AI_NumFrame CreateInstance()
        {
            return ComponentFactory.Create<FUIPAMAN_AI_NumFrame, FairyGUI.GObject>(CreateGObject(), false);
        }
        public static async ETModel.ETTask<FUIPAMAN_AI_NumFrame> CreateInstanceAsync(Entity domain)
        {
            ETTaskCompletionSource<FUIPAMAN_AI_NumFrame> tcs = new ETTaskCompletionSource<FUIPAMAN_AI_NumFrame>();
            CreateGObjectAsync((go) =>
            {
                tcs.SetResult(ComponentFactory.Create<FUIPAMAN_AI_NumFrame, FairyGUI.GObject>(go, false));
            });
            return await tcs.Task;
        }

        public static FUIPAMAN_AI_NumFrame Create(FairyGUI.GObject go)
        {
            return ComponentFactory.Create<FUIPAMAN_AI_NumFrame, FairyGUI.GObject>(go, false);
        }

        public static FUIPAMAN_AI_NumFrame GetFromPool(FairyGUI.GObject go)
        {
            // GObjectHelper holds the wrapper that Awake bound to go, so asking again for the same
            // object returns the same instance until Dispose removes it.
            FUIPAMAN_AI_NumFrame fui = GObjectHelper.Get<FUIPAMAN_AI_NumFrame>(go);
            if(fui == null)
            {
            	fui = Create(go);
            }
            fui.isFromFGUIPool = true;
            return fui;
        }

        public void Awake(FairyGUI.GObject go)
        {
            // Create(null), as from a missing frame child in FUIPAMAN_AI, stops here with no
            // fields set and nothing registered.
            if (go == null)
            {
                return;
            }
            GObject = go;
            if (string.IsNullOrWhiteSpace(Name))
            {
                Name = Id.ToString();
            }
            self = (FairyGUI.GComponent)go;
            GObjectHelper.Add(self, this);
            FairyGUI.GComponent com = go.asCom;
            if (com != null)
            {
                // content must be a text input and both buttons GButtons; a child of another type
                // makes the cast throw, while an absent one leaves null.
                content = (FairyGUI.GTextInput)com.GetChild("content");
                Btn_Add = (FairyGUI.GButton)com.GetChild("Btn_Add");
                Btn_Reduce = (FairyGUI.GButton)com.GetChild("Btn_Reduce");
            }
        }

        public override void Dispose()
        {
            // A second Dispose, for example from the owning panel after this wrapper was already
            // disposed, returns here without touching the fields.
            if(IsDisposed)
            {
                return;
            }
            base.Dispose();
            //对自身成员进行移除操作
            GObjectHelper.Remove(self);
            self = null;
            content = null;
            Btn_Add = null;
            Btn_Reduce = null;
        }
    }

    [ObjectSystem]
    public class FUIPAMAN_AI_NumFrameAwakeSystem : AwakeSystem<FUIPAMAN_AI_NumFrame, FairyGUI.GObject>
    {
        public override void Awake(FUIPAMAN_AI_NumFrame self, FairyGUI.GObject go)
        {
            self.Awake(go);
        }
    }
}
