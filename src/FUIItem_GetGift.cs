/*
 * Wraps the GiveGift package's Item_GetGift row, binding a common player item, refuse and accept
 * buttons, and a gold item. Creation through ComponentFactory invokes the AwakeSystem, whose Awake
 * registers the row with GObjectHelper and resolves its parts by name. GetFromPool lets code that
 * holds a row's GObject reach its existing wrapper instead of making a second one. Dispose
 * unregisters the row and disposes its two nested wrappers.
 */
using ETModel;
using FairyGUI;
using UnityEngine;

namespace ETHotfix
{
	[ObjectSystem]
	public class FUIItem_GetGiftAwakeSystem : AwakeSystem<FUIItem_GetGift, GObject>
	{
		public override void Awake(FUIItem_GetGift self, FairyGUI.GObject go)
		{
			// All binding happens in the instance Awake that this hook forwards to.
			self.Awake(go);
		}
	}


	public sealed class FUIItem_GetGift: FUI
	{
		public const string UIPackageName = "GiveGift";
		public const string UIResName = "Item_GetGift";
        public FairyGUI.GComponent self;
		public FUICommonPlayerItem PlayerInfo;
		public FairyGUI.GButton Btn_Refuse;
		public FairyGUI.GButton Btn_Accept;
		public FUIItem_Gold Gold;
		private static GObject CreateGObject()
		{
			return UIPackage.CreateObject(UIPackageName, UIResName);
		}

		private static void CreateGObjectAsync(UIPackage.CreateObjectCallback result)
		{
			UIPackage.CreateObjectAsync(UIPackageName, UIResName, result);
		}

		public static FUIItem_GetGift CreateInstance()
		{
			return ComponentFactory.Create<FUIItem_GetGift, GObject>(CreateGObject());
		}
		
		public static ETTask<FUIItem_GetGift> CreateInstanceAsync(Entity domain)
		{
            ETTaskCompletionSource<FUIItem_GetGift> tcs = new ETTaskCompletionSource<FUIItem_GetGift> ();
			// The wrapper is set on the task only after FairyGUI finishes creating the object and
			// ComponentFactory has awakened it.
			CreateGObjectAsync((go) =>{
				 tcs.SetResult(ComponentFactory.Create<FUIItem_GetGift, GObject>(go));
            });
            return tcs.Task;
		}
		
		public static FUIItem_GetGift Create(GObject go)
		{
			return ComponentFactory.Create<FUIItem_GetGift, GObject>(go);
		}

		public static FUIItem_GetGift GetFromPool(GObject go)
		{
			// A row already bound to this object returns its existing wrapper; otherwise one is
			// created. Either way it is flagged as pool-sourced.
			FUIItem_GetGift child = GObjectHelper.Get<FUIItem_GetGift>(go);
			if (child == null)
			{
				child = Create(go);
			}
			child.isFromFGUIPool = true;
			return child;
		}

		public void Awake(FairyGUI.GObject go)
		{
			// A null object leaves PlayerInfo, both buttons and Gold unset.
			if (go == null)
			{
				return;
			}
			this.GObject = go;
			if (string.IsNullOrWhiteSpace(this.Name))
            {
                this.Name = this.Id.ToString();
            }
			
			self = (FairyGUI.GComponent) go;
			GObjectHelper.Add(self, this);
			var com = go.asCom;
			// PlayerInfo and Gold are wrapped through their own Create, while the two buttons are
			// cast directly.
			if (com!=null)
			{
				{ this.PlayerInfo = FUICommonPlayerItem.Create(com.GetChild("PlayerInfo")); }
				{ this.Btn_Refuse = (FairyGUI.GButton) com.GetChild("Btn_Refuse"); }
				{ this.Btn_Accept = (FairyGUI.GButton) com.GetChild("Btn_Accept"); }
				{ this.Gold = FUIItem_Gold.Create(com.GetChild("Gold")); }
			}
		}
		
		public override void Dispose()
		{
			if (this.IsDisposed)
			{
				return;
			}
			base.Dispose();
			// Unregistering the row keeps GetFromPool from returning this disposed wrapper for the
			// same object.
			GObjectHelper.Remove(self);
			self = null;

			// The player and gold wrappers are disposed; the buttons have no wrapper and are only
			// cleared.
			this.PlayerInfo.Dispose();
			this.PlayerInfo = null;
			this.Btn_Refuse = null;
			this.Btn_Accept = null;
			this.Gold.Dispose();
			this.Gold = null;
		}
	}
}
