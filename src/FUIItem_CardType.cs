/*
 * Wraps the Item_CardType label from the Card_PAMAN@PAMANGame package, giving callers its state
 * controller, its scoreText field and two transitions, light_Transition and num_Transition. The
 * static factories wrap either a new package object or a given one. The ObjectSystem-registered
 * AwakeSystem passes that object to Awake, which binds the members by name and records the wrapper
 * in GObjectHelper so GetFromPool can find it again. Dispose clears that record and every field.
 */
using System;
using ETModel;

//此文件为FGUI编辑器自动生成，双击自动跳转并生成对应类，不要手动修改!!
namespace ETHotfix
{
    public sealed class FUIItem_CardType: FUI
    {
        public const string UIPackageName = "Card_PAMAN@PAMANGame";
        public const string UIResName = "Item_CardType";
        /// <summary>
        /// FGUI GObject
        /// </summary>
        public FairyGUI.GLabel self;
        /// <summary>
        /// self中的Controller
        /// </summary>
        public FairyGUI.Controller state;
        /// <summary>
        /// self中的成员
        /// </summary>
        public FairyGUI.GTextField scoreText;
        /// <summary>
        /// self中的成员
        /// </summary>
        public FairyGUI.Transition light_Transition;
        /// <summary>
        /// self中的成员
        /// </summary>
        public FairyGUI.Transition num_Transition;

        private static FairyGUI.GObject CreateGObject()
        {
            return FairyGUI.UIPackage.CreateObject(UIPackageName, UIResName);
        }

        private static void CreateGObjectAsync(FairyGUI.UIPackage.CreateObjectCallback result)
        {
            FairyGUI.UIPackage.CreateObjectAsync(UIPackageName, UIResName, result);
        }

        public static FUIItem_CardType CreateInstance()
        {
            return ComponentFactory.Create<FUIItem_CardType, FairyGUI.GObject>(CreateGObject(), false);
        }
        public static async ETModel.ETTask<FUIItem_CardType> CreateInstanceAsync(Entity domain)
        {
            ETTaskCompletionSource<FUIItem_CardType> tcs = new ETTaskCompletionSource<FUIItem_CardType>();
            // The result is delivered through the completion source, so the caller resumes only
            // after FairyGUI invokes the callback with the new object.
            CreateGObjectAsync((go) =>
            {
                tcs.SetResult(ComponentFactory.Create<FUIItem_CardType, FairyGUI.GObject>(go, false));
            });
            return await tcs.Task;
        }

        public static FUIItem_CardType Create(FairyGUI.GObject go)
        {
            return ComponentFactory.Create<FUIItem_CardType, FairyGUI.GObject>(go, false);
        }

        public static FUIItem_CardType GetFromPool(FairyGUI.GObject go)
        {
            FUIItem_CardType fui = GObjectHelper.Get<FUIItem_CardType>(go);
            if(fui == null)
            {
            	fui = Create(go);
            }
            // The pooled flag is set even on a wrapper created just now, so every result of this
            // method is marked as coming from the FairyGUI pool.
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
            // go must be a GLabel; the cast throws for any other type, while the later lookups by
            // name tolerate absent members.
            self = (FairyGUI.GLabel)go;
            GObjectHelper.Add(self, this);
            FairyGUI.GComponent com = go.asCom;
            if (com != null)
            {
                state = com.GetController("state");
                scoreText = (FairyGUI.GTextField)com.GetChild("scoreText");
                // GetTransition and GetController look members up by name, so a transition renamed
                // in the package leaves its field null.
                light_Transition = com.GetTransition("light_Transition");
                num_Transition = com.GetTransition("num_Transition");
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
            scoreText = null;
            light_Transition = null;
            num_Transition = null;
        }
    }

    [ObjectSystem]
    public class FUIItem_CardTypeAwakeSystem : AwakeSystem<FUIItem_CardType, FairyGUI.GObject>
    {
        public override void Awake(FUIItem_CardType self, FairyGUI.GObject go)
        {
            self.Awake(go);
        }
    }
}
