/*
 * Wraps the SweetBonanza_Win_ScrollColumn component, which has a controller named c1 and five
 * Win_Item wrappers over children win_1 to win_5. The AwakeSystem passes the factory's GObject to
 * Awake. Awake registers the wrapper with GObjectHelper and builds the items, so each column owns
 * five item wrappers. Dispose unregisters, nulls the controller and disposes the five items.
 */
using ETModel;
using FairyGUI;
using System.Collections.Generic;
using UnityEngine;

namespace ETHotfix
{
	/// <summary>
	/// Forwards the awake argument to Awake unchanged.
	/// </summary>
	[ObjectSystem]
	public class FUISweetBonanza_Win_ScrollColumnAwakeSystem : AwakeSystem<FUISweetBonanza_Win_ScrollColumn, GObject>
	{
		public override void Awake(FUISweetBonanza_Win_ScrollColumn self, GObject go)
		{
			self.Awake(go);
		}
	}

	public sealed class FUISweetBonanza_Win_ScrollColumn : FUI
	{
		public const string UIPackageName = "Slots_SweetBonanza@SweetBonanzaGame";
		public const string UIResName = "SweetBonanza_Win_ScrollColumn";

		public GComponent self;
		public FairyGUI.Controller c1;
		public FUISweetBonanza_Win_Item win_1;
		public FUISweetBonanza_Win_Item win_2;
		public FUISweetBonanza_Win_Item win_3;
		public FUISweetBonanza_Win_Item win_4;
		public FUISweetBonanza_Win_Item win_5;

		private static GObject CreateGObject()
		{
			return UIPackage.CreateObject(UIPackageName, UIResName);
		}

		private static void CreateGObjectAsync(UIPackage.CreateObjectCallback result)
		{
			UIPackage.CreateObjectAsync(UIPackageName, UIResName, result);
		}
		
		public static FUISweetBonanza_Win_ScrollColumn CreateInstance()
		{
			return ComponentFactory.Create<FUISweetBonanza_Win_ScrollColumn, GObject>(FUISweetBonanza_Win_ScrollColumn.CreateGObject());
		}
		
		public static async ETTask<FUISweetBonanza_Win_ScrollColumn> CreateInstanceAsync(Entity domain)
		{
			ETTaskCompletionSource<FUISweetBonanza_Win_ScrollColumn> tcs = new ETTaskCompletionSource<FUISweetBonanza_Win_ScrollColumn>();
			FUISweetBonanza_Win_ScrollColumn.CreateGObjectAsync((go) =>
			{
				tcs.SetResult(ComponentFactory.Create<FUISweetBonanza_Win_ScrollColumn, GObject>(go));
			});
			return await tcs.Task;
		}

		public static FUISweetBonanza_Win_ScrollColumn Create(GObject go)
		{
			return ComponentFactory.Create<FUISweetBonanza_Win_ScrollColumn, GObject>(go);
		}

		/// <summary>
		/// Registered wrappers are reused, and only a GObject without one gets a new wrapper.
		/// Either way isFromFGUIPool is set.
		/// </summary>
		public static FUISweetBonanza_Win_ScrollColumn GetFromPool(GObject go)
		{
			FUISweetBonanza_Win_ScrollColumn ui = GObjectHelper.Get<FUISweetBonanza_Win_ScrollColumn>(go);
			if (ui == null)
			{
				ui = Create(go);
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

			this.GObject = go;

			if (string.IsNullOrWhiteSpace(this.Name))
			{
				this.Name = this.Id.ToString();
			}

			// Throws InvalidCastException if go is not a GComponent, before the wrapper is
			// registered.
			this.self = (GComponent)go;
			GObjectHelper.Add(this.self, this);

			GComponent goc = go.asCom;
			if (goc != null)
			{
				this.c1 = goc.GetController("c1");
				// Each item is built from its own child, so one column holds five item wrappers,
				// each with its own Boom, Gold and PlayWin_Gold.
				this.win_1 = FUISweetBonanza_Win_Item.Create(goc.GetChild("win_1"));
				this.win_2 = FUISweetBonanza_Win_Item.Create(goc.GetChild("win_2"));
				this.win_3 = FUISweetBonanza_Win_Item.Create(goc.GetChild("win_3"));
				this.win_4 = FUISweetBonanza_Win_Item.Create(goc.GetChild("win_4"));
				this.win_5 = FUISweetBonanza_Win_Item.Create(goc.GetChild("win_5"));
			}
		}

		public override void Dispose()
		{
			if (this.IsDisposed)
			{
				return;
			}

			base.Dispose();

			// The items are disposed here because this wrapper created them. c1 was only looked
			// up, so it is only nulled.
			GObjectHelper.Remove(this.self);
			this.self = null;
			this.c1 = null;
			this.win_1.Dispose();
			this.win_1 = null;
			this.win_2.Dispose();
			this.win_2 = null;
			this.win_3.Dispose();
			this.win_3 = null;
			this.win_4.Dispose();
			this.win_4 = null;
			this.win_5.Dispose();
			this.win_5 = null;
		}
	}
}
