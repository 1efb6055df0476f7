/*
 * Wraps the Account package's Item_ChoseQuestion component in an entity with typed access to its
 * state controller, two text fields and the open-question button. ComponentFactory creation
 * reaches Awake through the AwakeSystem below, and Awake maps the GObject to the wrapper in
 * GObjectHelper before resolving children. The FindPassword wrapper builds this type for
 * Question_1 and Question_2.
 */
using ETModel;
using FairyGUI;
using System.Collections.Generic;
using UnityEngine;

namespace ETHotfix
{
	[ObjectSystem]
	public class FUIItem_ChoseQuestionAwakeSystem : AwakeSystem<FUIItem_ChoseQuestion, GObject> 
	{
		public override void Awake(FUIItem_ChoseQuestion self, GObject go)
		{
			self.Awake(go);
		}
	}

	public sealed class FUIItem_ChoseQuestion : FUI
	{
		public const string UIPackageName = "Account";
		public const string UIResName = "Item_ChoseQuestion";

		public GComponent self;
		public Controller state;
		public GTextField showText;
		/// <summary>
		/// SetText is a GTextField, not an input, so its cast in Awake expects a display text.
		/// </summary>
		public GTextField SetText;
		public GButton Btn_OpenQuestion;

		private static GObject CreateGObject()
		{
			return UIPackage.CreateObject(UIPackageName, UIResName);
		}

		private static void CreateGObjectAsync(UIPackage.CreateObjectCallback result)
		{
			UIPackage.CreateObjectAsync(UIPackageName, UIResName, result);
		}

		public static FUIItem_ChoseQuestion CreateInstance()
		{
			return ComponentFactory.Create<FUIItem_ChoseQuestion, GObject>(CreateGObject());
		}

		public static ETTask<FUIItem_ChoseQuestion> CreateInstanceAsync(Entity domain)
		{
			ETTaskCompletionSource<FUIItem_ChoseQuestion> tcs = new ETTaskCompletionSource<FUIItem_ChoseQuestion>();
			
			CreateGObjectAsync((go) =>
			{
				tcs.SetResult(ComponentFactory.Create<FUIItem_ChoseQuestion, GObject>(go));
			} );
			return tcs.Task;
		}

		public static FUIItem_ChoseQuestion Create(GObject go)
		{
			return ComponentFactory.Create<FUIItem_ChoseQuestion, GObject>(go);
		}

		/// <summary>
		/// Returns the registered wrapper for go if there is one, otherwise a new one; the pool
		/// flag is set in both cases.
		/// </summary>
		public static FUIItem_ChoseQuestion GetFromPool(GObject go)
		{
			FUIItem_ChoseQuestion fui = GObjectHelper.Get<FUIItem_ChoseQuestion>(go);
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

			// The root must be a GComponent; the cast throws otherwise.
			this.self = (GComponent)go;
			GObjectHelper.Add(this.self, this);
			GComponent com = go.asCom;
			if (com != null)
			{
				state = com.GetController("state");
				showText = (GTextField)com.GetChild("showText");
				SetText = (GTextField)com.GetChild("SetText");
				Btn_OpenQuestion = (GButton)com.GetChild("Btn_OpenQuestion");
			}
		}

		public override void Dispose()
		{
			if(this.IsDisposed)
			{
				return;
			}

			// Base disposal comes before removal from GObjectHelper and the nulling of fields.
			base.Dispose();

			GObjectHelper.Remove(this.self);
			this.self = null;
			state = null;
			showText = null;
			SetText = null;
			Btn_OpenQuestion = null;
	 	}
	}
}
