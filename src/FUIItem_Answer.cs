/*
 * Provides an entity wrapper for the Account package's Item_Answer component, exposing its state
 * controller, a display text and an input text. The AwakeSystem forwards the creation GObject to
 * Awake, which registers the wrapper in GObjectHelper and resolves the three named parts. Dispose
 * drops the registration and the references.
 */
using ETModel;
using FairyGUI;
using System.Collections.Generic;
using UnityEngine;

namespace ETHotfix
{
	/// <summary>
	/// Forwarding hook only; Awake below holds the logic.
	/// </summary>
	[ObjectSystem]
	public class FUIItem_AnswerAwakeSystem : AwakeSystem<FUIItem_Answer, GObject> 
	{
		public override void Awake(FUIItem_Answer self, GObject go)
		{
			self.Awake(go);
		}
	}

	public sealed class FUIItem_Answer : FUI
	{
		public const string UIPackageName = "Account";
		public const string UIResName = "Item_Answer";

		public GComponent self;
		public Controller state;
		public GTextField showText;
		public GTextInput setText;

		private static GObject CreateGObject()
		{
			return UIPackage.CreateObject(UIPackageName, UIResName);
		}

		private static void CreateGObjectAsync(UIPackage.CreateObjectCallback result)
		{
			UIPackage.CreateObjectAsync(UIPackageName, UIResName, result);
		}

		public static FUIItem_Answer CreateInstance()
		{
			return ComponentFactory.Create<FUIItem_Answer, GObject>(CreateGObject());
		}

		/// <summary>
		/// Resolves once FairyGUI delivers the GObject and the wrapper has been created from it.
		/// </summary>
		public static ETTask<FUIItem_Answer> CreateInstanceAsync(Entity domain)
		{
			ETTaskCompletionSource<FUIItem_Answer> tcs = new ETTaskCompletionSource<FUIItem_Answer>();
			
			CreateGObjectAsync((go) =>
			{
				tcs.SetResult(ComponentFactory.Create<FUIItem_Answer, GObject>(go));
			} );
			return tcs.Task;
		}

		public static FUIItem_Answer Create(GObject go)
		{
			return ComponentFactory.Create<FUIItem_Answer, GObject>(go);
		}

		public static FUIItem_Answer GetFromPool(GObject go)
		{
			FUIItem_Answer fui = GObjectHelper.Get<FUIItem_Answer>(go);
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

			// An empty or whitespace Name takes the Id string, e.g. Id 7 gives "7".
			if (string.IsNullOrWhiteSpace(Name))
			{
				Name = Id.ToString();
			}

			this.self = (GComponent)go;
			GObjectHelper.Add(this.self, this);
			GComponent com = go.asCom;
			if (com != null)
			{
				// showText is a plain text field and setText is an input; both are fetched by
				// name.
				state = com.GetController("state");
				showText = (GTextField)com.GetChild("showText");
				setText = (GTextInput)com.GetChild("setText");
			}
		}

		public override void Dispose()
		{
			if(this.IsDisposed)
			{
				return;
			}

			base.Dispose();

			// Unregisters before clearing self, since self is the key of the mapping.
			GObjectHelper.Remove(this.self);
			this.self = null;
			state = null;
			showText = null;
			setText = null;
	 	}
	}
}
