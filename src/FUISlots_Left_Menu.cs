/*
 * Wraps the Slots_Zeus component "Slots_Left_Menu" and builds wrapper entities for its two button
 * children plus a handle to its Btn_UnLock loader. Awake binds the GObject, registers this wrapper
 * with GObjectHelper and then creates the nested button wrappers through their own Create methods.
 * Dispose unregisters this wrapper and then disposes those nested wrappers, so the parent owns
 * their lifetime.
 */
using System.Threading.Tasks;
using ETModel;
using FairyGUI;
using UnityEngine;

namespace ETHotfix
{
	[ObjectSystem]
	public class FUISlots_Left_MenuAwakeSystem : AwakeSystem<FUISlots_Left_Menu, GObject>
	{
		public override void Awake(FUISlots_Left_Menu self, GObject go)
		{
			self.Awake(go);
		}
	}
	
	public sealed class FUISlots_Left_Menu : FUI
	{
		public const string UIPackageName = "Slots_Zeus@ZeusGame";
		public const string UIResName = "Slots_Left_Menu";
		public GComponent self;
		/// <summary>
		/// These button wrappers are created in Awake and disposed in Dispose, so they are owned by
		/// this menu.
		/// </summary>
		public FUIBtn_BuyFreeGame Btn_BuyFree;
		public FUIBtn_UpFreeGame Btn_UpFree;
		public GLoader Btn_UnLock;

		private static GObject CreateGObject()
		{
			return UIPackage.CreateObject(UIPackageName, UIResName);
		}

		private static void CreateGObjectAsync(UIPackage.CreateObjectCallback result)
		{
			UIPackage.CreateObjectAsync(UIPackageName, UIResName, result);
		}
		
		public static FUISlots_Left_Menu CreateInstance()
		{
			return ComponentFactory.Create<FUISlots_Left_Menu, GObject>(CreateGObject());
		}
		
		public static async ETTask<FUISlots_Left_Menu> CreateInstanceAsync(Entity domain)
		{
			var tcs = new ETTaskCompletionSource<FUISlots_Left_Menu>();
			CreateGObjectAsync((go) =>
			{
				tcs.SetResult(ComponentFactory.Create<FUISlots_Left_Menu, GObject>(go));
			});
			return await tcs.Task;
		}

		public static FUISlots_Left_Menu Create(GObject go)
		{
            return ComponentFactory.Create<FUISlots_Left_Menu, GObject>(go);
		}
		
		/// <summary>
		/// Reuses the wrapper registered for this GObject when there is one; the result is marked
		/// as pool-sourced.
		/// </summary>
		public static FUISlots_Left_Menu GetFromPool(GObject go)
		{
			FUISlots_Left_Menu ui = GObjectHelper.Get<FUISlots_Left_Menu>(go);
			if(ui == null)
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
			this.self = (GComponent)go;
			GObjectHelper.Add(this.self, this);
			var com = go.asCom;
			if (com != null)
			{
				// Each button child is wrapped through its own Create, which runs that type's
				// factory path.
				this.Btn_BuyFree = FUIBtn_BuyFreeGame.Create(com.GetChild("Btn_BuyFree"));
				this.Btn_UpFree = FUIBtn_UpFreeGame.Create(com.GetChild("Btn_UpFree"));
				// Btn_UnLock is kept as a plain GLoader; it gets no wrapper and is not disposed.
				this.Btn_UnLock = (GLoader)com.GetChild("Btn_UnLock");
			}
		}

		public override void Dispose()
		{
			if(this.IsDisposed)
			{
				return;
			}
			base.Dispose();

			GObjectHelper.Remove(this.self);
			this.self = null;
			// Disposing the child wrappers here relies on Awake having reached the child lookups.
			this.Btn_BuyFree.Dispose();
			this.Btn_BuyFree = null;
			this.Btn_UpFree.Dispose();
			this.Btn_UpFree = null;
			this.Btn_UnLock = null;
		}
	}
}
