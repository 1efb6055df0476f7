/*
 * Wraps the Account package's FindPassword component in an entity with typed fields for its
 * confirm button, its password inputs and four nested item wrappers. Creation goes through
 * ComponentFactory with the GObject as the argument, and the AwakeSystem below hands that GObject
 * to Awake. Awake registers the wrapper in GObjectHelper and builds the nested wrappers from named
 * children. Dispose reverses this and disposes each nested wrapper.
 */
using ETModel;
using FairyGUI;
using System.Collections.Generic;
using UnityEngine;

namespace ETHotfix
{
	/// <summary>
	/// Only forwards the GObject to the instance Awake, where the wiring is done.
	/// </summary>
	[ObjectSystem]
	public class FUIFindPasswordAwakeSystem : AwakeSystem<FUIFindPassword, GObject> 
	{
		public override void Awake(FUIFindPassword self, GObject go)
		{
			self.Awake(go);
		}
	}

	public sealed class FUIFindPassword : FUI
	{
		public const string UIPackageName = "Account";
		public const string UIResName = "FindPassword";

		public GComponent self;
		public FUIWindow_OneButton BaseWindow;
		public FUIItem_ChoseQuestion Question_1;
		public FUIItem_Answer Answer_1;
		public FUIItem_ChoseQuestion Question_2;
		public FUIItem_Answer Answer_2;
		public GButton Btn_Sure;
		public GTextInput inputPassWordText;
		public GTextInput surePassWordText;

		private static GObject CreateGObject()
		{
			return UIPackage.CreateObject(UIPackageName, UIResName);
		}

		private static void CreateGObjectAsync(UIPackage.CreateObjectCallback result)
		{
			UIPackage.CreateObjectAsync(UIPackageName, UIResName, result);
		}

		public static FUIFindPassword CreateInstance()
		{
			return ComponentFactory.Create<FUIFindPassword, GObject>(CreateGObject());
		}

		/// <summary>
		/// FairyGUI's callback supplies the GObject; the task result is set once the wrapper
		/// exists.
		/// </summary>
		public static ETTask<FUIFindPassword> CreateInstanceAsync(Entity domain)
		{
			ETTaskCompletionSource<FUIFindPassword> tcs = new ETTaskCompletionSource<FUIFindPassword>();
			
			CreateGObjectAsync((go) =>
			{
				tcs.SetResult(ComponentFactory.Create<FUIFindPassword, GObject>(go));
			} );
			return tcs.Task;
		}

		public static FUIFindPassword Create(GObject go)
		{
			return ComponentFactory.Create<FUIFindPassword, GObject>(go);
		}

		public static FUIFindPassword GetFromPool(GObject go)
		{
			// Finds a wrapper previously registered for go by Awake; a new one is created only
			// when none is found.
			FUIFindPassword fui = GObjectHelper.Get<FUIFindPassword>(go);
			if(fui == null)
			{ 
				fui = Create(go);
			}
			fui.isFromFGUIPool = true;
			return fui;
		}

		public void Awake(GObject go)
		{
			if (go == null)
			{
				return ;
			}

			this.GObject = go;

			if (string.IsNullOrWhiteSpace(Name))
			{
				Name = Id.ToString();
			}

			// The cast requires the root to be a GComponent and throws otherwise.
			this.self = (GComponent)go;
			GObjectHelper.Add(this.self, this);
			GComponent com = go.asCom;
			if (com != null)
			{
				this.BaseWindow = FUIWindow_OneButton.Create(com.GetChild("BaseWindow"));
				// Questions and answers form pairs 1 and 2, and each is its own wrapper entity
				// built on the named child.
				Question_1 = FUIItem_ChoseQuestion.Create(com.GetChild("Question_1"));
				Answer_1 = FUIItem_Answer.Create(com.GetChild("Answer_1"));
				Question_2 = FUIItem_ChoseQuestion.Create(com.GetChild("Question_2"));
				Answer_2 = FUIItem_Answer.Create(com.GetChild("Answer_2"));
				Btn_Sure = (GButton)com.GetChild("Btn_Sure");
				inputPassWordText = (GTextInput)com.GetChild("inputPassWordText");
				surePassWordText = (GTextInput)com.GetChild("surePassWordText");
			}
		}

		public override void Dispose()
		{
			if(this.IsDisposed)
			{
				return;
			}

			base.Dispose();

			GObjectHelper.Remove(this.self);
			this.self = null;
			// Nested wrappers are entities, so they are disposed and not only dereferenced.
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
			Btn_Sure = null;
			inputPassWordText = null;
			surePassWordText = null;
	 	}
	}
}
