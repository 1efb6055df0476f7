/*
 * Wraps a button from the Slots_Mahjong@MahjongGame package in an ET component that exposes its
 * gold text field. The factories build the GObject from the package, or take an existing one, and
 * pass it to ComponentFactory. The ObjectSystem below forwards the awake call to Awake, which
 * binds the fields and registers the component in GObjectHelper; Dispose undoes that registration.
 */
using FairyGUI;
using ETModel;
using UnityEngine;

namespace ETHotfix
{
	[ObjectSystem]
	public class FUIBtn_Mahjong_BuyFreeGameAwakeSystem : AwakeSystem<FUIBtn_Mahjong_BuyFreeGame, GObject>
	{
		public override void Awake(FUIBtn_Mahjong_BuyFreeGame self, GObject go)
		{
		    self.Awake(go);
		}
	}

	public sealed class FUIBtn_Mahjong_BuyFreeGame: FUI
	{
		public const string UIPackageName = "Slots_Mahjong@MahjongGame";
		public const string UIResName = "Btn_Mahjong_BuyFreeGame";

		public GButton self;
		public GTextField gold;
		private static GObject CreateGObject()
		{
			return UIPackage.CreateObject(UIPackageName, UIResName);
		}

		private static void CreateGObjectAsync(UIPackage.CreateObjectCallback result)
		{
			UIPackage.CreateObjectAsync(UIPackageName, UIResName, result);
		}
		
		public static FUIBtn_Mahjong_BuyFreeGame CreateInstance()
		{
			return ComponentFactory.Create<FUIBtn_Mahjong_BuyFreeGame, GObject>(CreateGObject(),false);
		}

		public static ETTask<FUIBtn_Mahjong_BuyFreeGame> CreateInstanceAsync(Entity domain)
		{
			ETTaskCompletionSource<FUIBtn_Mahjong_BuyFreeGame> tcs = new ETTaskCompletionSource<FUIBtn_Mahjong_BuyFreeGame>();
			// The task completes only when the package's creation callback runs.
			CreateGObjectAsync((go)=>
            {
				tcs.SetResult(ComponentFactory.Create<FUIBtn_Mahjong_BuyFreeGame, GObject>(go, false)); 
            } );
			return tcs.Task;
		}
		
		public static FUIBtn_Mahjong_BuyFreeGame Create(GObject go)
		{
			return ComponentFactory.Create<FUIBtn_Mahjong_BuyFreeGame, GObject>(go, false);
		}
		
		/// <summary>
		/// Reuses the component already registered for go, so repeated calls for one GObject return
		/// the same instance.
		/// </summary>
		public static FUIBtn_Mahjong_BuyFreeGame GetFromPool(GObject go)
		{
			var c = GObjectHelper.Get<FUIBtn_Mahjong_BuyFreeGame>(go);
			if (c == null)
			{
				c = FUIBtn_Mahjong_BuyFreeGame.Create(go);
			}
			c.isFromFGUIPool = true;
			return c;
		}

		public void Awake(GObject go)
		{
			if (go == null)
			{
				return;
			}
			
			this.GObject = go;
			// Falls back to the Id as the name, e.g. Id 42 gives "42".
			if (string.IsNullOrWhiteSpace(this.Name))
			{
				this.Name = this.Id.ToString();
			}
			
			// Throws InvalidCastException if go is not a GButton.
			this.self = (GButton)go;
			GObjectHelper.Add(this.self, this);
			
			var com = go.asCom;
			if (com != null)
			{
				this.gold = (GTextField)com.GetChild("gold");
			}
		}

		public override void Dispose()
		{
			// Makes a repeated Dispose a no-op.
			if (this.IsDisposed)
			{
				return;
			}
			
			base.Dispose();

			GObjectHelper.Remove(this.self);
			this.self = null;
			this.gold = null;
		}
	}
}
