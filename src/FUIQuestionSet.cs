/*
 * Wraps the QuestionSet resource of the Account package in an ET component. It binds three
 * controllers, a BaseWindow, three question-and-answer child wrapper pairs, a button, a graph, a
 * list and a group. Construction flows through ComponentFactory.Create and the awake system into
 * Awake. Awake maps each field to the child of the same name and registers the wrapper with
 * GObjectHelper. Dispose later unregisters it, disposes the seven child wrappers and clears every
 * other reference.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using UnityEngine;
using FairyGUI;
using ETModel;
namespace ETHotfix
{
	/// <summary>
	/// Invoked by the framework for each FUIQuestionSet built with a GObject argument.
	/// </summary>
	[ObjectSystem]
	public class FUIQuestionSetAwakeSystem : AwakeSystem<FUIQuestionSet, GObject>
	{
		public override void Awake(FUIQuestionSet self, GObject go)
		{
			self.Awake(go);
		}
	}
    ///<Summary>
    /// Generate from FairyGUI
    ///</Summary>
    public sealed class FUIQuestionSet : FUI
    {
        public const string UIPackageName = "Account";
        public const string UIResName = "QuestionSet";

        public FairyGUI.GComponent self;
        public FairyGUI.Controller state;
        public FairyGUI.Controller QuestionControl;
        public FairyGUI.Controller QuestionPosControl;
        public ETHotfix.FUIWindow_OneButton BaseWindow;
        public ETHotfix.FUIItem_ChoseQuestion Question_1;
        public ETHotfix.FUIItem_Answer Answer_1;
        public ETHotfix.FUIItem_ChoseQuestion Question_2;
        public ETHotfix.FUIItem_Answer Answer_2;
        public ETHotfix.FUIItem_ChoseQuestion Question_3;
        public ETHotfix.FUIItem_Answer Answer_3;
        public FairyGUI.GButton Btn_Sure;
        public FairyGUI.GGraph block;
        public FairyGUI.GList Question_List;
        public FairyGUI.GGroup Questions;

        private static GObject CreateGObject()
        {
            return UIPackage.CreateObject(UIPackageName, UIResName);
        }

        private static void CreateGObjectAsync(UIPackage.CreateObjectCallback result)
        {
            UIPackage.CreateObjectAsync(UIPackageName, UIResName, result);
        }

        public static FUIQuestionSet CreateInstance()
        {
            return ComponentFactory.Create<FUIQuestionSet, GObject>(CreateGObject(), false);
        }

        public static async ETTask<FUIQuestionSet> CreateInstanceAsync(Entity domain)
        {
            ETTaskCompletionSource<FUIQuestionSet> tcs = new ETTaskCompletionSource<FUIQuestionSet>();
            // The task stays pending until the package finishes creating the object and the
            // callback sets the result.
            CreateGObjectAsync((go) =>
            {
            	tcs.SetResult(ComponentFactory.Create<FUIQuestionSet, GObject>(go, false));
            });
            return await tcs.Task;
        }

        public static FUIQuestionSet Create(GObject go)
        {
            return ComponentFactory.Create<FUIQuestionSet, GObject>(go, false);
        }

        public static FUIQuestionSet GetFromPool(GObject go)
        {
            // The lookup relies on the registration Awake performs with GObjectHelper.Add.
            var ui = GObjectHelper.Get<FUIQuestionSet>(go);
            if (ui == null)
            {
                ui = FUIQuestionSet.Create(go);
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
            // Blank covers null, empty and whitespace-only names; any other name is kept.
            if (string.IsNullOrWhiteSpace(Name))
            {
                Name = Id.ToString();
            }
            self = (FairyGUI.GComponent)go;
            GObjectHelper.Add(self, this);

            GComponent com = go.asCom;
            if (com != null)
            {
                // The three controllers are read by name; any that is absent stays null.
                state = com.GetController("state");
                QuestionControl = com.GetController("QuestionControl");
                QuestionPosControl = com.GetController("QuestionPosControl");
                this.BaseWindow = ETHotfix.FUIWindow_OneButton.Create(com.GetChild("BaseWindow"));
                // Question and answer wrappers are made from children named by index, 1 to 3, with
                // one wrapper per child.
                Question_1 = ETHotfix.FUIItem_ChoseQuestion.Create(com.GetChild("Question_1"));
                Answer_1 = ETHotfix.FUIItem_Answer.Create(com.GetChild("Answer_1"));
                Question_2 = ETHotfix.FUIItem_ChoseQuestion.Create(com.GetChild("Question_2"));
                Answer_2 = ETHotfix.FUIItem_Answer.Create(com.GetChild("Answer_2"));
                Question_3 = ETHotfix.FUIItem_ChoseQuestion.Create(com.GetChild("Question_3"));
                Answer_3 = ETHotfix.FUIItem_Answer.Create(com.GetChild("Answer_3"));
                // Plain FairyGUI children are cast to their concrete types, and a type mismatch
                // throws here.
                Btn_Sure = (FairyGUI.GButton)com.GetChild("Btn_Sure");
                block = (FairyGUI.GGraph)com.GetChild("block");
                Question_List = (FairyGUI.GList)com.GetChild("Question_List");
                Questions = (FairyGUI.GGroup)com.GetChild("Questions");
            }

        }

        public override void Dispose()
        {
            if (IsDisposed)
            {
                return;
            }
            
            // Base cleanup runs first, then GObjectHelper.Remove drops the link, so GetFromPool no
            // longer finds this wrapper for the same object.
            base.Dispose();
            GObjectHelper.Remove(self);
            self = null;
			state = null;
			QuestionControl = null;
			QuestionPosControl = null;
			this.BaseWindow.Dispose();
            this.BaseWindow = null;
			// The six question and answer wrappers are each disposed before their field is
			// cleared, since Awake created them.
			Question_1.Dispose();
            Question_1 = null;
			Answer_1.Dispose();
            Answer_1 = null;
			Question_2.Dispose();
            Question_2 = null;
			Answer_2.Dispose();
            Answer_2 = null;
			Question_3.Dispose();
            Question_3 = null;
			Answer_3.Dispose();
            Answer_3 = null;
			// The remaining fields point at FairyGUI objects, not wrappers, and are only released.
			Btn_Sure = null;
			block = null;
			Question_List = null;
			Questions = null;
        }
    }
}
