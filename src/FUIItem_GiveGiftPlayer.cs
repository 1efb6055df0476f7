/*
 * Wraps the GiveGift package's Item_GiveGiftPlayer row, binding a common player item and a
 * give-gift button. The AwakeSystem forwards the ComponentFactory object to Awake, which registers
 * the row with GObjectHelper and resolves both children by name. GetFromPool lets code that holds
 * a row's GObject reach its existing wrapper. Dispose unregisters the row, disposes the player
 * wrapper and clears the button.
 */
using ETModel;
using FairyGUI;
using UnityEngine;

namespace ETHotfix
{
	[ObjectSystem]
	public class FUIItem_GiveGiftPlayerAwakeSystem : AwakeSystem<FUIItem_GiveGiftPlayer, GObject>
	{
		public override void Awake(FUIItem_GiveGiftPlayer self, FairyGUI.GObject go)
		{
			// The instance Awake does the binding for every creation path.
			self.Awake(go);
		}
	}


	public sealed class FUIItem_GiveGiftPlayer: FUI
	{
		public const string UIPackageName = "GiveGift";
		public const string UIResName = "Item_GiveGiftPlayer";
        public FairyGUI.GComponent self;
		public FUICommonPlayerItem PlayerInfo;
		public FairyGUI.GButton Btn_GiveGift;
		private static GObject CreateGObject()
		{
			return UIPackage.CreateObject(UIPackageName, UIResName);
		}

		private static void CreateGObjectAsync(UIPackage.CreateObjectCallback result)
		{
			UIPackage.CreateObjectAsync(UIPackageName, UIResName, result);
		}

		public static FUIItem_GiveGiftPlayer CreateInstance()
		{
			return ComponentFactory.Create<FUIItem_GiveGiftPlayer, GObject>(CreateGObject());
		}
		
		public static ETTask<FUIItem_GiveGiftPlayer> CreateInstanceAsync(Entity domain)
		{
            ETTaskCompletionSource<FUIItem_GiveGiftPlayer> tcs = new ETTaskCompletionSource<FUIItem_GiveGiftPlayer> ();
			// Awaiters receive the row only after FairyGUI's callback has fired and the row is
			// awakened.
			CreateGObjectAsync((go) =>{
				 tcs.SetResult(ComponentFactory.Create<FUIItem_GiveGiftPlayer, GObject>(go));
            });
            return tcs.Task;
		}
		
		public static FUIItem_GiveGiftPlayer Create(GObject go)
		{
			return ComponentFactory.Create<FUIItem_GiveGiftPlayer, GObject>(go);
		}

		public static FUIItem_GiveGiftPlayer GetFromPool(GObject go)
		{
			// An object already bound keeps its wrapper, so one GObject never gets two wrappers
			// through this path; isFromFGUIPool is set regardless.
			FUIItem_GiveGiftPlayer child = GObjectHelper.Get<FUIItem_GiveGiftPlayer>(go);
			if (child == null)
			{
				child = Create(go);
			}
			child.isFromFGUIPool = true;
			return child;
		}

		public void Awake(FairyGUI.GObject go)
		{
			// For a null object, neither child is bound and nothing is registered.
			if (go == null)
			{
				return;
			}
			this.GObject = go;
			if (string.IsNullOrWhiteSpace(this.Name))
            {
                this.Name = this.Id.ToString();
            }
			
			// The cast throws for a non-component object, which stops binding before registration.
			self = (FairyGUI.GComponent) go;
			GObjectHelper.Add(self, this);
			var com = go.asCom;
			// PlayerInfo gets its own wrapper; Btn_GiveGift is cast directly to a GButton.
			if (com!=null)
			{
				{ this.PlayerInfo = FUICommonPlayerItem.Create(com.GetChild("PlayerInfo")); }
				{ this.Btn_GiveGift = (FairyGUI.GButton) com.GetChild("Btn_GiveGift"); }
			}
		}
		
		public override void Dispose()
		{
			// A repeated Dispose returns here instead of disposing PlayerInfo a second time.
			if (this.IsDisposed)
			{
				return;
			}
			base.Dispose();
			GObjectHelper.Remove(self);
			self = null;

			this.PlayerInfo.Dispose();
			this.PlayerInfo = null;
			this.Btn_GiveGift = null;
		}
	}
}
