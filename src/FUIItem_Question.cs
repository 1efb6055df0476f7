/*
 * Gives the Account package's Item_Question component, which has a button at its root, an entity
 * wrapper exposing its showRedBg controller and content text. Awake is reached through the
 * AwakeSystem and registers the wrapper in GObjectHelper for GetFromPool to find. Dispose
 * unregisters the wrapper and clears the fields.
 */
using ETModel;
using FairyGUI;
using System.Collections.Generic;
using UnityEngine;

namespace ETHotfix
{
	[ObjectSystem]
	public class FUIItem_QuestionAwakeSystem : AwakeSystem<FUIItem_Question, GObject> 
	{
		public override void Awake(FUIItem_Question self, GObject go)
		{
			self.Awake(go);
		}
	}

	public sealed class FUIItem_Question : FUI
	{
		public const string UIPackageName = "Account";
		public const string UIResName = "Item_Question";

		/// <summary>
		/// The root is cast to GButton in Awake, so a non-button root throws.
		/// </summary>
		public GButton self;
		public Controller showRedBg;
		public GTextField content;

		private static GObject CreateGObject()
		{
			return UIPackage.CreateObject(UIPackageName, UIResName);
		}

		private static void CreateGObjectAsync(UIPackage.CreateObjectCallback result)
		{
			UIPackage.CreateObjectAsync(UIPackageName, UIResName, result);
		}

		public static FUIItem_Question CreateInstance()
		{
			return ComponentFactory.Create<FUIItem_Question, GObject>(CreateGObject());
		}

		/// <summary>
		/// The wrapper is built in FairyGUI's callback, which also completes the task.
		/// </summary>
		public static ETTask<FUIItem_Question> CreateInstanceAsync(Entity domain)
		{
			ETTaskCompletionSource<FUIItem_Question> tcs = new ETTaskCompletionSource<FUIItem_Question>();
			
			CreateGObjectAsync((go) =>
			{
				tcs.SetResult(ComponentFactory.Create<FUIItem_Question, GObject>(go));
			} );
			return tcs.Task;
		}

		public static FUIItem_Question Create(GObject go)
		{
			return ComponentFactory.Create<FUIItem_Question, GObject>(go);
		}

		public static FUIItem_Question GetFromPool(GObject go)
		{
			FUIItem_Question fui = GObjectHelper.Get<FUIItem_Question>(go);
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

			// The GObjectHelper entry below is keyed by this button, and Dispose removes the same
			// key.
			this.self = (GButton)go;
			GObjectHelper.Add(this.self, this);
			GComponent com = go.asCom;
			if (com != null)
			{
				// The controller and text are fetched by name; a child of a different text type
				// throws on the cast.
				showRedBg = com.GetController("showRedBg");
				content = (GTextField)com.GetChild("content");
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
			showRedBg = null;
			content = null;
	 	}
	}
}
