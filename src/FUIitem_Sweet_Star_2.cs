/*
 * Wraps the item_Sweet_Star_2 component and its single transition t0. The AwakeSystem forwards the
 * factory's GObject to Awake. Awake registers the wrapper with GObjectHelper so that GetFromPool
 * returns it for the same GObject. Dispose unregisters and nulls both references.
 */
using ETModel;
using FairyGUI;
using System.Collections.Generic;
using UnityEngine;

namespace ETHotfix
{
	[ObjectSystem]
	public class FUIitem_Sweet_Star_2AwakeSystem : AwakeSystem<FUIitem_Sweet_Star_2, GObject>
	{
		public override void Awake(FUIitem_Sweet_Star_2 self, GObject go)
		{
			self.Awake(go);
		}
	}

	public sealed class FUIitem_Sweet_Star_2 : FUI
	{
		public const string UIPackageName = "Slots_SweetBonanza@SweetBonanzaGame";
		public const string UIResName = "item_Sweet_Star_2";

		public GComponent self;
		public FairyGUI.Transition t0;

		private static GObject CreateGObject()
		{
			return UIPackage.CreateObject(UIPackageName, UIResName);
		}

		private static void CreateGObjectAsync(UIPackage.CreateObjectCallback result)
		{
			UIPackage.CreateObjectAsync(UIPackageName, UIResName, result);
		}
		
		public static FUIitem_Sweet_Star_2 CreateInstance()
		{
			return ComponentFactory.Create<FUIitem_Sweet_Star_2, GObject>(FUIitem_Sweet_Star_2.CreateGObject());
		}
		
		/// <summary>
		/// The task completes when the package callback delivers the object and the wrapper is
		/// created from it.
		/// </summary>
		public static async ETTask<FUIitem_Sweet_Star_2> CreateInstanceAsync(Entity domain)
		{
			ETTaskCompletionSource<FUIitem_Sweet_Star_2> tcs = new ETTaskCompletionSource<FUIitem_Sweet_Star_2>();
			FUIitem_Sweet_Star_2.CreateGObjectAsync((go) =>
			{
				tcs.SetResult(ComponentFactory.Create<FUIitem_Sweet_Star_2, GObject>(go));
			});
			return await tcs.Task;
		}

		public static FUIitem_Sweet_Star_2 Create(GObject go)
		{
			return ComponentFactory.Create<FUIitem_Sweet_Star_2, GObject>(go);
		}

		/// <summary>
		/// Returns the registered wrapper for go when one exists and otherwise creates a new one,
		/// setting isFromFGUIPool in both cases.
		/// </summary>
		public static FUIitem_Sweet_Star_2 GetFromPool(GObject go)
		{
			FUIitem_Sweet_Star_2 ui = GObjectHelper.Get<FUIitem_Sweet_Star_2>(go);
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

			// The name falls back to the Id as text, so Id 5 gives "5".
			if (string.IsNullOrWhiteSpace(this.Name))
			{
				this.Name = this.Id.ToString();
			}

			this.self = (GComponent)go;
			GObjectHelper.Add(this.self, this);

			GComponent goc = go.asCom;
			if (goc != null)
			{
				this.t0 = goc.GetTransition("t0");
			}
		}

		public override void Dispose()
		{
			// Repeat calls stop here, before base.Dispose or the unregistering runs again.
			if (this.IsDisposed)
			{
				return;
			}

			base.Dispose();

			GObjectHelper.Remove(this.self);
			this.self = null;
			this.t0 = null;
		}
	}
}
