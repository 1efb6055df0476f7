/*
 * Wraps the SweetBonanza_Scroll_Item component, which has one controller named Multiple and seven
 * transitions: PlayWin, SpringBack and Remove_0 to Remove_4. Awake looks all of them up by editor
 * name. Creation goes through ComponentFactory with the GObject as the awake argument, and the
 * AwakeSystem hands it to Awake. Awake registers the wrapper with GObjectHelper so that
 * GetFromPool returns the same instance for that GObject. Dispose unregisters and clears every
 * reference without disposing the transitions, which this wrapper only looked up.
 */
using ETModel;
using FairyGUI;
using System.Collections.Generic;
using UnityEngine;

namespace ETHotfix
{
	[ObjectSystem]
	public class FUISweetBonanza_Scroll_ItemAwakeSystem : AwakeSystem<FUISweetBonanza_Scroll_Item, GObject>
	{
		public override void Awake(FUISweetBonanza_Scroll_Item self, GObject go)
		{
			self.Awake(go);
		}
	}

	public sealed class FUISweetBonanza_Scroll_Item : FUI
	{
		public const string UIPackageName = "Slots_SweetBonanza@SweetBonanzaGame";
		public const string UIResName = "SweetBonanza_Scroll_Item";

		public GComponent self;
		public FairyGUI.Controller Multiple;
		public FairyGUI.Transition PlayWin;
		public FairyGUI.Transition SpringBack;
		public FairyGUI.Transition Remove_0;
		public FairyGUI.Transition Remove_1;
		public FairyGUI.Transition Remove_2;
		public FairyGUI.Transition Remove_3;
		public FairyGUI.Transition Remove_4;

		private static GObject CreateGObject()
		{
			return UIPackage.CreateObject(UIPackageName, UIResName);
		}

		private static void CreateGObjectAsync(UIPackage.CreateObjectCallback result)
		{
			UIPackage.CreateObjectAsync(UIPackageName, UIResName, result);
		}
		
		public static FUISweetBonanza_Scroll_Item CreateInstance()
		{
			return ComponentFactory.Create<FUISweetBonanza_Scroll_Item, GObject>(FUISweetBonanza_Scroll_Item.CreateGObject());
		}
		
		public static async ETTask<FUISweetBonanza_Scroll_Item> CreateInstanceAsync(Entity domain)
		{
			ETTaskCompletionSource<FUISweetBonanza_Scroll_Item> tcs = new ETTaskCompletionSource<FUISweetBonanza_Scroll_Item>();
			FUISweetBonanza_Scroll_Item.CreateGObjectAsync((go) =>
			{
				tcs.SetResult(ComponentFactory.Create<FUISweetBonanza_Scroll_Item, GObject>(go));
			});
			return await tcs.Task;
		}

		public static FUISweetBonanza_Scroll_Item Create(GObject go)
		{
			return ComponentFactory.Create<FUISweetBonanza_Scroll_Item, GObject>(go);
		}

		/// <summary>
		/// Looks up the wrapper registered for go first, and only an unregistered go gets a fresh
		/// one. Both cases set isFromFGUIPool.
		/// </summary>
		public static FUISweetBonanza_Scroll_Item GetFromPool(GObject go)
		{
			FUISweetBonanza_Scroll_Item ui = GObjectHelper.Get<FUISweetBonanza_Scroll_Item>(go);
			if (ui == null)
			{
				ui = Create(go);
			}
			ui.isFromFGUIPool = true;
			return ui;
		}

		public void Awake(GObject go)
		{
            // Returning here leaves Multiple and all seven transitions null, so any later use of
            // them sees null.
            if (go == null)
            {
                return;
            }

			this.GObject = go;

			if (string.IsNullOrWhiteSpace(this.Name))
			{
				this.Name = this.Id.ToString();
			}

			// The cast throws for a go that is not a GComponent, before registration happens.
			this.self = (GComponent)go;
			GObjectHelper.Add(this.self, this);

			GComponent goc = go.asCom;
			if (goc != null)
			{
				this.Multiple = goc.GetController("Multiple");
				this.PlayWin = goc.GetTransition("PlayWin");
				this.SpringBack = goc.GetTransition("SpringBack");
				this.Remove_0 = goc.GetTransition("Remove_0");
				this.Remove_1 = goc.GetTransition("Remove_1");
				this.Remove_2 = goc.GetTransition("Remove_2");
				this.Remove_3 = goc.GetTransition("Remove_3");
				this.Remove_4 = goc.GetTransition("Remove_4");
			}
		}

		public override void Dispose()
		{
			// This guard makes a second Dispose return at once.
			if (this.IsDisposed)
			{
				return;
			}

			base.Dispose();

			// Unregistering happens after base.Dispose, so a later GetFromPool on this GObject
			// builds a new wrapper.
			GObjectHelper.Remove(this.self);
			this.self = null;
			this.Multiple = null;
			this.PlayWin = null;
			this.SpringBack = null;
			this.Remove_0 = null;
			this.Remove_1 = null;
			this.Remove_2 = null;
			this.Remove_3 = null;
			this.Remove_4 = null;
		}
	}
}
