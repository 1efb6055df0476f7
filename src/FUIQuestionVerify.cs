/*
 * Wraps the QuestionVerify resource of the Account package in an ET component whose fields are all
 * child wrappers: BaseWindow and two question-and-answer pairs. The awake system passes the
 * created GObject to Awake. Awake records it, names the component, registers it with GObjectHelper
 * and wraps each named child. Dispose reverses that, disposing all five child wrappers.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using UnityEngine;
using FairyGUI;
using ETModel;
namespace ETHotfix
{
	/// <summary>
	/// Lets ComponentFactory.Create&lt;FUIQuestionVerify, GObject&gt; run Awake with the supplied
	/// object.
	/// </summary>
	[ObjectSystem]
	public class FUIQuestionVerifyAwakeSystem : AwakeSystem<FUIQuestionVerify, GObject>
	{
		public override void Awake(FUIQuestionVerify self, GObject go)
		{
			self.Awake(go);
		}
	}
    ///<Summary>
    /// Generate from FairyGUI
    ///</Summary>
    public sealed class FUIQuestionVerify : FUI
    {
        public const string UIPackageName = "Account";
        public const string UIResName = "QuestionVerify";

        public FairyGUI.GComponent self;
        public ETHotfix.FUIWindow_OneButton BaseWindow;
        public ETHotfix.FUIItem_ChoseQuestion Question_1;
        public ETHotfix.FUIItem_Answer Answer_1;
        public ETHotfix.FUIItem_ChoseQuestion Question_2;
        public ETHotfix.FUIItem_Answer Answer_2;

        private static GObject CreateGObject()
        {
            return UIPackage.CreateObject(UIPackageName, UIResName);
        }

        private static void CreateGObjectAsync(UIPackage.CreateObjectCallback result)
        {
            UIPackage.CreateObjectAsync(UIPackageName, UIResName, result);
        }

        /// <summary>
        /// Synchronous: the object is built at once from the package and wrapped.
        /// </summary>
        public static FUIQuestionVerify CreateInstance()
        {
            return ComponentFactory.Create<FUIQuestionVerify, GObject>(CreateGObject(), false);
        }

        /// <summary>
        /// Works like CreateInstance, but the wrapper is created inside the package's callback and
        /// reaches the caller through the completion source.
        /// </summary>
        public static async ETTask<FUIQuestionVerify> CreateInstanceAsync(Entity domain)
        {
            ETTaskCompletionSource<FUIQuestionVerify> tcs = new ETTaskCompletionSource<FUIQuestionVerify>();
            CreateGObjectAsync((go) =>
            {
            	tcs.SetResult(ComponentFactory.Create<FUIQuestionVerify, GObject>(go, false));
            });
            return await tcs.Task;
        }

        public static FUIQuestionVerify Create(GObject go)
        {
            return ComponentFactory.Create<FUIQuestionVerify, GObject>(go, false);
        }

        public static FUIQuestionVerify GetFromPool(GObject go)
        {
            // A GObject already registered by Awake returns its existing wrapper; otherwise a new
            // one is made and registered.
            var ui = GObjectHelper.Get<FUIQuestionVerify>(go);
            if (ui == null)
            {
                ui = FUIQuestionVerify.Create(go);
            }
            ui.isFromFGUIPool = true;
            return ui;
        }

        public void Awake(GObject go)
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
            // Registration happens only after this cast succeeds, so a non-component object is
            // never added to GObjectHelper.
            self = (FairyGUI.GComponent)go;
            GObjectHelper.Add(self, this);

            GComponent com = go.asCom;
            if (com != null)
            {
                // Children are found by name; Question_1 and Question_2 share one wrapper type, as
                // do the two answers.
                this.BaseWindow = ETHotfix.FUIWindow_OneButton.Create(com.GetChild("BaseWindow"));
                Question_1 = ETHotfix.FUIItem_ChoseQuestion.Create(com.GetChild("Question_1"));
                Answer_1 = ETHotfix.FUIItem_Answer.Create(com.GetChild("Answer_1"));
                Question_2 = ETHotfix.FUIItem_ChoseQuestion.Create(com.GetChild("Question_2"));
                Answer_2 = ETHotfix.FUIItem_Answer.Create(com.GetChild("Answer_2"));
            }

        }

        public override void Dispose()
        {
            // After the first call IsDisposed is true, so later calls skip the child disposal
            // entirely.
            if (IsDisposed)
            {
                return;
            }
            
            base.Dispose();
            GObjectHelper.Remove(self);
            self = null;
			this.BaseWindow.Dispose();
            this.BaseWindow = null;
			Question_1.Dispose();
            Question_1 = null;
			Answer_1.Dispose();
            Answer_1 = null;
			Question_2.Dispose();
            Question_2 = null;
			Answer_2.Dispose();
            Answer_2 = null;
        }
    }
}
