/*
 * Binds the Account package's IDLogin component to an entity with typed fields. These cover the
 * account-list controller, the ID and password inputs, the forgot-password rich text, a graph, the
 * account list and history groups, and a history button. Instances are created through
 * ComponentFactory, and the AwakeSystem passes the GObject to Awake. Awake registers the wrapper
 * with GObjectHelper so that GetFromPool can return it later. Dispose removes that entry and
 * disposes the BaseWindow wrapper.
 */
using ETModel;
using FairyGUI;
using System.Collections.Generic;
using UnityEngine;

namespace ETHotfix
{
	/// <summary>
	/// Forwards Awake to the instance, carrying the GObject the component was created with.
	/// </summary>
	[ObjectSystem]
	public class FUIIDLoginAwakeSystem : AwakeSystem<FUIIDLogin, GObject> 
	{
		public override void Awake(FUIIDLogin self, GObject go)
		{
			self.Awake(go);
		}
	}

	public sealed class FUIIDLogin : FUI
	{
		public const string UIPackageName = "Account";
		public const string UIResName = "IDLogin";

		public GComponent self;
		public Controller AccountListControl;
		public FUIWindow_OneButton BaseWindow;
		public GTextInput inputIDNumText;
		public GTextInput inputPassWordText;
		public GRichTextField forgetPassWordRichText;
		public GGraph block;
		public GGroup accountList;
		public GGroup history;
		public GButton historyButton;

		private static GObject CreateGObject()
		{
			return UIPackage.CreateObject(UIPackageName, UIResName);
		}

		private static void CreateGObjectAsync(UIPackage.CreateObjectCallback result)
		{
			UIPackage.CreateObjectAsync(UIPackageName, UIResName, result);
		}

		public static FUIIDLogin CreateInstance()
		{
			return ComponentFactory.Create<FUIIDLogin, GObject>(CreateGObject());
		}

		public static ETTask<FUIIDLogin> CreateInstanceAsync(Entity domain)
		{
			ETTaskCompletionSource<FUIIDLogin> tcs = new ETTaskCompletionSource<FUIIDLogin>();
			
			CreateGObjectAsync((go) =>
			{
				tcs.SetResult(ComponentFactory.Create<FUIIDLogin, GObject>(go));
			} );
			return tcs.Task;
		}

		public static FUIIDLogin Create(GObject go)
		{
			return ComponentFactory.Create<FUIIDLogin, GObject>(go);
		}

		public static FUIIDLogin GetFromPool(GObject go)
		{
			// An existing wrapper for go is returned unchanged apart from the pool flag.
			FUIIDLogin fui = GObjectHelper.Get<FUIIDLogin>(go);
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
				// Returning here leaves GObject and all fields unset.
				return ;
			}

			this.GObject = go;

			if (string.IsNullOrWhiteSpace(Name))
			{
				Name = Id.ToString();
			}

			this.self = (GComponent)go;
			GObjectHelper.Add(this.self, this);
			GComponent com = go.asCom;
			if (com != null)
			{
				AccountListControl = com.GetController("AccountListControl");
				// BaseWindow is a nested wrapper entity, unlike the raw widget fields.
				this.BaseWindow = FUIWindow_OneButton.Create(com.GetChild("BaseWindow"));
				inputIDNumText = (GTextInput)com.GetChild("inputIDNumText");
				inputPassWordText = (GTextInput)com.GetChild("inputPassWordText");
				forgetPassWordRichText = (GRichTextField)com.GetChild("forgetPassWordRichText");
				// block is a GGraph and the groups are GGroup; each cast must match the child's
				// actual type or it throws.
				block = (GGraph)com.GetChild("block");
				accountList = (GGroup)com.GetChild("accountList");
				history = (GGroup)com.GetChild("history");
				historyButton = (GButton)com.GetChild("historyButton");
			}
		}

		public override void Dispose()
		{
			if(this.IsDisposed)
			{
				return;
			}

			// Runs after the IsDisposed guard, so repeat calls never reach it.
			base.Dispose();

			GObjectHelper.Remove(this.self);
			this.self = null;
			AccountListControl = null;
			this.BaseWindow.Dispose();
			this.BaseWindow = null;
			inputIDNumText = null;
			inputPassWordText = null;
			forgetPassWordRichText = null;
			block = null;
			accountList = null;
			history = null;
			historyButton = null;
	 	}
	}
}
