/*
 * Wraps the Gatot_Card_Green_Gem component as an FUI entity and keeps its icon image and win 3D
 * loader. Every creation path, whether immediate, callback-based or from an existing GObject, ends
 * in ComponentFactory.Create, whose awake system calls Awake to bind the children and register the
 * wrapper in GObjectHelper. Dispose removes the registration.
 */
using UnityEngine;
using FairyGUI;


namespace ETHotfix
{
	[ETModel.ObjectSystem]
	public class FUIGatot_Card_Green_GemAwakeSystem : AwakeSystem<FUIGatot_Card_Green_Gem, FairyGUI.GObject> 
	{
		public override void Awake(FUIGatot_Card_Green_Gem self, FairyGUI.GObject go)
		{
			self.Awake(go);
		}
	}

	public sealed class FUIGatot_Card_Green_Gem:FUI
	{

		public const string UIPackageName = "Slots_Gatot@GatotGame";
		public const string UIResName = "Gatot_Card_Green_Gem";
		public FairyGUI.GComponent self;
		public FairyGUI.GImage icon;
		public FairyGUI.GLoader3D win;

		private static FairyGUI.GObject CreateGObject()
		{
			return FairyGUI.UIPackage.CreateObject(UIPackageName, UIResName);
		}

		private static void CreateGObjectAsync(FairyGUI.UIPackage.CreateObjectCallback result)
		{
			FairyGUI.UIPackage.CreateObjectAsync(UIPackageName, UIResName, result);
		}

		public static FUIGatot_Card_Green_Gem CreateInstance()
		{
			return ComponentFactory.Create<FUIGatot_Card_Green_Gem, FairyGUI.GObject>(CreateGObject());
		}

		public static ETModel.ETTask<FUIGatot_Card_Green_Gem> CreateInstanceAsync(Entity domain)
		{
			ETModel.ETTaskCompletionSource<FUIGatot_Card_Green_Gem> tcs = new ETModel.ETTaskCompletionSource<FUIGatot_Card_Green_Gem>();
			CreateGObjectAsync(go=> 
				{
					tcs.SetResult(ComponentFactory.Create<FUIGatot_Card_Green_Gem, FairyGUI.GObject>(go));
				}
			);
			return tcs.Task;
		}

		public static FUIGatot_Card_Green_Gem Create(FairyGUI.GObject go)
		{
			return ComponentFactory.Create<FUIGatot_Card_Green_Gem, FairyGUI.GObject>(go);
		}

		/// <summary>
		/// For a GObject that is already wrapped, returns that wrapper instead of making a second
		/// one; otherwise creates and registers a new wrapper. In both cases the result is marked
		/// as pooled.
		/// </summary>
		public static FUIGatot_Card_Green_Gem GetFromPool(FairyGUI.GObject go)
		{
			FUIGatot_Card_Green_Gem retVal = GObjectHelper.Get<FUIGatot_Card_Green_Gem>(go);
			if (retVal == null)
			{
				retVal = FUIGatot_Card_Green_Gem.Create(go);
			}
			retVal.isFromFGUIPool = true;
			return retVal;
		}

		//推荐使用 FUIGatot_Card_Green_Gem.CreateInstance来实例化UI
		public void Awake(FairyGUI.GObject go)
		{
			if (go == null)
				return;		
			this.GObject = go;
			if(string.IsNullOrWhiteSpace(this.Name)){
				// Id.ToString gives the default name; for example, Id 7 becomes "7".
				this.Name = Id.ToString();
			}

			self = (FairyGUI.GComponent)go;

			GObjectHelper.Add(this.self, this);


			var com = go.asCom;
			if (com != null)
			{
				// These casts require the package child icon to be an image and win to be a 3D
				// loader; a missing child yields null instead.
				icon = (FairyGUI.GImage)com.GetChild("icon");
				win = (FairyGUI.GLoader3D)com.GetChild("win");
			}

		}
		
		public override void Dispose()
		{
			if (IsDisposed)
				return;
			
			base.Dispose();
			GObjectHelper.Remove(self);
			// The fields are cleared only after GObjectHelper.Remove, which needs self.
			self = null;
			icon = null;
			win = null;
		}
	}
}
