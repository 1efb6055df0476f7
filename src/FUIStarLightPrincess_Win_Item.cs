/*
 * Wraps the StarLightPrincess_Win_Item component and caches the Boom and Kuang 3D loaders, a Gold
 * text field and the PlayWin_Gold transition. Scroll-column wrappers create five of these through
 * Create, and the system below forwards the awake to Awake. Awake registers the wrapper in
 * GObjectHelper and looks up the children, and the owning column disposes each item.
 */
using System.Threading.Tasks;
using ETModel;
using FairyGUI;
using UnityEngine;

namespace ETHotfix
{
	[ObjectSystem]
	public class FUIStarLightPrincess_Win_ItemAwakeSystem : AwakeSystem<FUIStarLightPrincess_Win_Item, GObject>
	{
		public override void Awake(FUIStarLightPrincess_Win_Item self, GObject go)
		{
			self.Awake(go);
		}
	}
	
	public sealed class FUIStarLightPrincess_Win_Item: FUI
	{
		public const string UIPackageName = "Slots_StarLightPrincess@StarLightPrincessGame";
		public const string UIResName = "StarLightPrincess_Win_Item";

		public GComponent self;
		public GLoader3D Boom;
		public GLoader3D Kuang;
		public GTextField Gold;
		public Transition PlayWin_Gold;

		private static GObject CreateGObject()
		{
			return UIPackage.CreateObject(UIPackageName, UIResName);
		}
		
		private static void CreateGObjectAsync(UIPackage.CreateObjectCallback result)
		{
			UIPackage.CreateObjectAsync(UIPackageName, UIResName, result);
		}

		
		public static FUIStarLightPrincess_Win_Item CreateInstance()
		{
			return ComponentFactory.Create<FUIStarLightPrincess_Win_Item, GObject>(CreateGObject());
		}
		
		public static ETTask<FUIStarLightPrincess_Win_Item> CreateInstanceAsync(Entity domain)
		{
			ETTaskCompletionSource<FUIStarLightPrincess_Win_Item> tcs = new ETTaskCompletionSource<FUIStarLightPrincess_Win_Item>();
			CreateGObjectAsync(go => { tcs.SetResult(ComponentFactory.Create<FUIStarLightPrincess_Win_Item, GObject>(go)); });
			return tcs.Task;
		}
		
		public static FUIStarLightPrincess_Win_Item Create(GObject go)
		{
			return ComponentFactory.Create<FUIStarLightPrincess_Win_Item, GObject>(go);
		}

		public static FUIStarLightPrincess_Win_Item GetFromPool(GObject go)
		{
			// Reuses the item already bound to this object, such as one a column has created.
			var ui = GObjectHelper.Get<FUIStarLightPrincess_Win_Item>(go);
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
			// A blank Name falls back to the Id as text, so Id 7 becomes "7" and each awakened
			// item has a non-blank name.
			if (string.IsNullOrWhiteSpace(this.Name))
			{
				this.Name = this.Id.ToString();
			}
			self = (GComponent)go;
			GObjectHelper.Add(self, this);
			
			var com = go.asCom;
			if (com != null)
			{
				Boom = (GLoader3D)com.GetChild("Boom");
				Kuang = (GLoader3D)com.GetChild("Kuang");
				Gold = (GTextField)com.GetChild("Gold");
				// GetTransition finds the transition by name on the component, and this wrapper
				// only keeps the handle and never plays it.
				PlayWin_Gold = com.GetTransition("PlayWin_Gold");
			}
		}
		
		public override void Dispose()
		{
			if (this.IsDisposed)
			{
				return;
			}
				
			base.Dispose();
			GObjectHelper.Remove(self);
			self = null;
			// Only the references are cleared here; the loaders, the text field and the transition
			// themselves are not disposed.
			Boom = null;
			Kuang = null;
			Gold = null;
			PlayWin_Gold = null;
		}
	}
}
