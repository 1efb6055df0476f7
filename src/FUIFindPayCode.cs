/*
 * Wraps the GiveGift package's FindPayCode component in an ET entity and binds its parts to typed
 * fields: a one-button window, two question-and-answer item pairs, a confirm button and two
 * password inputs. Each static factory obtains a FairyGUI object and hands it to ComponentFactory.
 * Awake then registers the entity against that object in GObjectHelper and resolves the children
 * by their editor names. Dispose undoes the registration and disposes the nested wrappers.
 */
using ETModel;
using FairyGUI;
using UnityEngine;

namespace ETHotfix
{
	public sealed class FUIFindPayCode: FUI
	{
		public const string UIPackageName = "GiveGift";
		public const string UIResName = "FindPayCode";
        public FairyGUI.GComponent self;
		public FUIWindow_OneButton BaseWindow;
		public FUIItem_GiveGift_ChoseQuestion Question_1;
		public FUIItem_GiveGift_Answer Answer_1;
		public FUIItem_GiveGift_ChoseQuestion Question_2;
		public FUIItem_GiveGift_Answer Answer_2;
		public FairyGUI.GButton Btn_Sure;
		public FairyGUI.GTextInput inputPassWordText;
		public FairyGUI.GTextInput surePassWordText;
		private static GObject CreateGObject()
		{
			return UIPackage.CreateObject(UIPackageName, UIResName);
		}

		private static void CreateGObjectAsync(UIPackage.CreateObjectCallback result)
		{
			UIPackage.CreateObjectAsync(UIPackageName, UIResName, result);
		}

		public static FUIFindPayCode CreateInstance()
		{
			// Builds the FairyGUI object synchronously and passes it to ComponentFactory as the
			// awake argument.
			return ComponentFactory.Create<FUIFindPayCode, GObject>(CreateGObject());
		}
		
		public static ETTask<FUIFindPayCode> CreateInstanceAsync(Entity domain)
		{
            // The task completes only when FairyGUI invokes the creation callback, and the wrapper
            // is built inside that callback, so the awaiting code gets a bound instance.
            ETTaskCompletionSource<FUIFindPayCode> tcs = new ETTaskCompletionSource<FUIFindPayCode> ();
			CreateGObjectAsync((go) =>{
				 tcs.SetResult(ComponentFactory.Create<FUIFindPayCode, GObject>(go));
            });
            return tcs.Task;
		}
		
		public static FUIFindPayCode Create(GObject go)
		{
			return ComponentFactory.Create<FUIFindPayCode, GObject>(go);
		}

		public static FUIFindPayCode GetFromPool(GObject go)
		{
			// Reuses the wrapper already registered for go, so repeated calls with the same object
			// share one instance; only when none exists is a new one created, which registers
			// itself in Awake. Both paths set isFromFGUIPool.
			FUIFindPayCode child = GObjectHelper.Get<FUIFindPayCode>(go);
			if (child == null)
			{
				child = Create(go);
			}
			child.isFromFGUIPool = true;
			return child;
		}

		public void Awake(FairyGUI.GObject go)
		{
			// A null object leaves the entity unbound, with GObject, self and every child field
			// left unset.
			if (go == null)
			{
				return;
			}
			this.GObject = go;
			// Falls back to the entity id as the name; for example, Id 1001 gives "1001".
			if (string.IsNullOrWhiteSpace(this.Name))
            {
                this.Name = this.Id.ToString();
            }
			
			// The explicit cast throws for an object that isn't a GComponent, so the binding below
			// runs only for components.
			self = (FairyGUI.GComponent) go;
			// This registration is what lets GetFromPool find this wrapper again from the same
			// GObject.
			GObjectHelper.Add(self, this);
			var com = go.asCom;
			// Nested components get their own wrappers through Create, while the plain button and
			// text inputs are cast directly from the child lookup.
			if (com!=null)
			{
				{ this.BaseWindow = FUIWindow_OneButton.Create(com.GetChild("BaseWindow")); }
				{ this.Question_1 = FUIItem_GiveGift_ChoseQuestion.Create(com.GetChild("Question_1")); }
				{ this.Answer_1 = FUIItem_GiveGift_Answer.Create(com.GetChild("Answer_1")); }
				{ this.Question_2 = FUIItem_GiveGift_ChoseQuestion.Create(com.GetChild("Question_2")); }
				{ this.Answer_2 = FUIItem_GiveGift_Answer.Create(com.GetChild("Answer_2")); }
				{ this.Btn_Sure = (FairyGUI.GButton) com.GetChild("Btn_Sure"); }
				{ this.inputPassWordText = (FairyGUI.GTextInput) com.GetChild("inputPassWordText"); }
				{ this.surePassWordText = (FairyGUI.GTextInput) com.GetChild("surePassWordText"); }
			}
		}
		
		public override void Dispose()
		{
			// A repeated Dispose returns here, so the children are released only once.
			if (this.IsDisposed)
			{
				return;
			}
			base.Dispose();
			// Unregisters the object so that GetFromPool stops returning this disposed wrapper for
			// it.
			GObjectHelper.Remove(self);
			self = null;

			// Each nested wrapper is disposed before its field is cleared; the plain FairyGUI
			// fields further down have no wrapper and are only nulled.
			this.BaseWindow.Dispose();
			this.BaseWindow = null;
			this.Question_1.Dispose();
			this.Question_1 = null;
			this.Answer_1.Dispose();
			this.Answer_1 = null;
			this.Question_2.Dispose();
			this.Question_2 = null;
			this.Answer_2.Dispose();
			this.Answer_2 = null;
			this.Btn_Sure = null;
			this.inputPassWordText = null;
			this.surePassWordText = null;
		}
	}
}
