/*
 * Wraps the SweetBonanza_Win_Item component and binds its Boom movie clip, Gold text field and
 * PlayWin_Gold transition. The AwakeSystem forwards the factory's GObject to Awake. Awake
 * registers the wrapper with GObjectHelper so GetFromPool finds the same instance for that
 * GObject. Dispose unregisters and nulls the three references.
 */
using ETModel;
using FairyGUI;
using System.Collections.Generic;
using UnityEngine;

namespace ETHotfix
{
	[ObjectSystem]
	public class FUISweetBonanza_Win_ItemAwakeSystem : AwakeSystem<FUISweetBonanza_Win_Item, GObject>
	{
		public override void Awake(FUISweetBonanza_Win_Item self, GObject go)
		{
			self.Awake(go);
		}
	}

	public sealed class FUISweetBonanza_Win_Item : FUI
	{
		public const string UIPackageName = "Slots_SweetBonanza@SweetBonanzaGame";
		public const string UIResName = "SweetBonanza_Win_Item";

		public GComponent self;
		public GMovieClip Boom;
		public GTextField Gold;
		public FairyGUI.Transition PlayWin_Gold;

		private static GObject CreateGObject()
		{
			return UIPackage.CreateObject(UIPackageName, UIResName);
		}

		private static void CreateGObjectAsync(UIPackage.CreateObjectCallback result)
		{
			UIPackage.CreateObjectAsync(UIPackageName, UIResName, result);
		}
		
		public static FUISweetBonanza_Win_Item CreateInstance()
		{
			return ComponentFactory.Create<FUISweetBonanza_Win_Item, GObject>(FUISweetBonanza_Win_Item.CreateGObject());
		}
		
		/// <summary>
		/// Builds the wrapper only after the package's async creation calls back, and the returned
		/// task waits for that.
		/// </summary>
		public static async ETTask<FUISweetBonanza_Win_Item> CreateInstanceAsync(Entity domain)
		{
			ETTaskCompletionSource<FUISweetBonanza_Win_Item> tcs = new ETTaskCompletionSource<FUISweetBonanza_Win_Item>();
			FUISweetBonanza_Win_Item.CreateGObjectAsync((go) =>
			{
				tcs.SetResult(ComponentFactory.Create<FUISweetBonanza_Win_Item, GObject>(go));
			});
			return await tcs.Task;
		}

		public static FUISweetBonanza_Win_Item Create(GObject go)
		{
			return ComponentFactory.Create<FUISweetBonanza_Win_Item, GObject>(go);
		}

		/// <summary>
		/// Returns the wrapper already registered for go or creates one, and sets isFromFGUIPool
		/// either way.
		/// </summary>
		public static FUISweetBonanza_Win_Item GetFromPool(GObject go)
		{
			FUISweetBonanza_Win_Item ui = GObjectHelper.Get<FUISweetBonanza_Win_Item>(go);
			if (ui == null)
			{
				ui = Create(go);
			}
			ui.isFromFGUIPool = true;
			return ui;
		}

		/// <summary>
		/// A null go returns early and leaves Boom, Gold and PlayWin_Gold null.
		/// </summary>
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

			this.self = (GComponent)go;
			GObjectHelper.Add(this.self, this);

			GComponent goc = go.asCom;
			if (goc != null)
			{
				// The casts throw if the named child has a different type, while a null child
				// stays null.
				this.Boom = (GMovieClip)goc.GetChild("Boom");
				this.Gold = (GTextField)goc.GetChild("Gold");
				this.PlayWin_Gold = goc.GetTransition("PlayWin_Gold");
			}
		}

		public override void Dispose()
		{
			if (this.IsDisposed)
			{
				return;
			}

			base.Dispose();

			// Removing the registration after base.Dispose means a later GetFromPool on this
			// GObject creates a fresh wrapper.
			GObjectHelper.Remove(this.self);
			this.self = null;
			this.Boom = null;
			this.Gold = null;
			this.PlayWin_Gold = null;
		}
	}
}
