/*
 * Wraps the PAMAN_AI panel from the Card_PAMAN@PAMANGame package: a YaFenTime_List list, four
 * number frames (Times, Rate, Win, Lose), a select button for each and Start and Cancel buttons.
 * Awake, reached through the AwakeSystem at the bottom, casts the plain children and builds a
 * nested FUIPAMAN_AI_NumFrame wrapper around each frame child, so the panel owns four child
 * components. Dispose unregisters the panel from GObjectHelper, disposes those four wrappers and
 * nulls every field. The factories and GetFromPool follow the same pattern as the other wrappers
 * here.
 */
using System;
using ETModel;

//此文件为FGUI编辑器自动生成，双击自动跳转并生成对应类，不要手动修改!!
namespace ETHotfix
{
    public sealed class FUIPAMAN_AI: FUI
    {
        public const string UIPackageName = "Card_PAMAN@PAMANGame";
        public const string UIResName = "PAMAN_AI";
        /// <summary>
        /// FGUI GObject
        /// </summary>
        public FairyGUI.GComponent self;
        /// <summary>
        /// self中的成员
        /// </summary>
        public FairyGUI.GList YaFenTime_List;
        /// <summary>
        /// self中的成员
        /// </summary>
        public FUIPAMAN_AI_NumFrame Times_Frame;
        /// <summary>
        /// self中的成员
        /// </summary>
        public FUIPAMAN_AI_NumFrame Rate_Frame;
        /// <summary>
        /// self中的成员
        /// </summary>
        public FUIPAMAN_AI_NumFrame Win_Frame;
        /// <summary>
        /// self中的成员
        /// </summary>
        public FUIPAMAN_AI_NumFrame Lose_Frame;
        /// <summary>
        /// self中的成员
        /// </summary>
        public FairyGUI.GButton Btn_Rate_Select;
        /// <summary>
        /// self中的成员
        /// </summary>
        public FairyGUI.GButton Btn_Times_Select;
        /// <summary>
        /// self中的成员
        /// </summary>
        public FairyGUI.GButton Btn_Win_Select;
        /// <summary>
        /// self中的成员
        /// </summary>
        public FairyGUI.GButton Btn_Lose_Select;
        /// <summary>
        /// self中的成员
        /// </summary>
        public FairyGUI.GButton Btn_Start;
        /// <summary>
        /// self中的成员
        /// </summary>
        public FairyGUI.GButton Btn_Cancel;

        private static FairyGUI.GObject CreateGObject()
        {
            return FairyGUI.UIPackage.CreateObject(UIPackageName, UIResName);
        }

        private static void CreateGObjectAsync(FairyGUI.UIPackage.CreateObjectCallback result)
        {
            FairyGUI.UIPackage.CreateObjectAsync(UIPackageName, UIResName, result);
        }

        public static FUIPAMAN_AI CreateInstance()
        {
            return ComponentFactory.Create<FUIPAMAN_AI, FairyGUI.GObject>(CreateGObject(), false);
        }
        public static async ETModel.ETTask<FUIPAMAN_AI> CreateInstanceAsync(Entity domain)
        {
            ETTaskCompletionSource<FUIPAMAN_AI> tcs = new ETTaskCompletionSource<FUIPAMAN_AI>();
            // Because the wrapper is created inside the callback, awaiting returns only once the
            // package has produced the panel object.
            CreateGObjectAsync((go) =>
            {
                tcs.SetResult(ComponentFactory.Create<FUIPAMAN_AI, FairyGUI.GObject>(go, false));
            });
            return await tcs.Task;
        }

        public static FUIPAMAN_AI Create(FairyGUI.GObject go)
        {
            return ComponentFactory.Create<FUIPAMAN_AI, FairyGUI.GObject>(go, false);
        }

        public static FUIPAMAN_AI GetFromPool(FairyGUI.GObject go)
        {
            // Looks up a wrapper that an earlier Awake registered for go; only when none is found
            // is a new one created.
            FUIPAMAN_AI fui = GObjectHelper.Get<FUIPAMAN_AI>(go);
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
            // Keeps a name already set; otherwise uses the Id as text, so Id 42 gives the name
            // "42".
            if (string.IsNullOrWhiteSpace(Name))
            {
                Name = Id.ToString();
            }
            self = (FairyGUI.GComponent)go;
            GObjectHelper.Add(self, this);
            FairyGUI.GComponent com = go.asCom;
            if (com != null)
            {
                YaFenTime_List = (FairyGUI.GList)com.GetChild("YaFenTime_List");
                // Each frame child gets its own wrapper through Create, whose Awake registers that
                // child in GObjectHelper separately from the panel; a missing child passes null,
                // which NumFrame's Awake ignores, leaving that wrapper's fields empty.
                Times_Frame = FUIPAMAN_AI_NumFrame.Create(com.GetChild("Times_Frame"));
                Rate_Frame = FUIPAMAN_AI_NumFrame.Create(com.GetChild("Rate_Frame"));
                Win_Frame = FUIPAMAN_AI_NumFrame.Create(com.GetChild("Win_Frame"));
                Lose_Frame = FUIPAMAN_AI_NumFrame.Create(com.GetChild("Lose_Frame"));
                // The buttons are plain casts with no wrapper of their own, so disposal only has
                // to null these fields.
                Btn_Rate_Select = (FairyGUI.GButton)com.GetChild("Btn_Rate_Select");
                Btn_Times_Select = (FairyGUI.GButton)com.GetChild("Btn_Times_Select");
                Btn_Win_Select = (FairyGUI.GButton)com.GetChild("Btn_Win_Select");
                Btn_Lose_Select = (FairyGUI.GButton)com.GetChild("Btn_Lose_Select");
                Btn_Start = (FairyGUI.GButton)com.GetChild("Btn_Start");
                Btn_Cancel = (FairyGUI.GButton)com.GetChild("Btn_Cancel");
            }
        }

        public override void Dispose()
        {
            if(IsDisposed)
            {
                return;
            }
            // After base disposal the panel's GObjectHelper entry is removed so GetFromPool cannot
            // return it again.
            base.Dispose();
            //对自身成员进行移除操作
            GObjectHelper.Remove(self);
            self = null;
            YaFenTime_List = null;
            // These fields stay null if Awake returned early or never ran.
            Times_Frame?.Dispose();
            Times_Frame = null;
            Rate_Frame?.Dispose();
            Rate_Frame = null;
            Win_Frame?.Dispose();
            Win_Frame = null;
            Lose_Frame?.Dispose();
            Lose_Frame = null;
            Btn_Rate_Select = null;
            Btn_Times_Select = null;
            Btn_Win_Select = null;
            Btn_Lose_Select = null;
            Btn_Start = null;
            Btn_Cancel = null;
        }
    }

    [ObjectSystem]
    public class FUIPAMAN_AIAwakeSystem : AwakeSystem<FUIPAMAN_AI, FairyGUI.GObject>
    {
        /// <summary>
        /// Called by the ET event system for a FUIPAMAN_AI being created with a GObject; it hands
        /// that object to the instance Awake.
        /// </summary>
        public override void Awake(FUIPAMAN_AI self, FairyGUI.GObject go)
        {
            self.Awake(go);
        }
    }
}
