/*
 * Wraps the Gatot_Card_Green_Multiple component as an FUI entity holding its icon image and win 3D
 * loader. All creation paths pass the GObject to ComponentFactory.Create, and the awake system
 * then calls Awake, which binds the children and registers the wrapper in GObjectHelper for
 * GetFromPool. Dispose removes that registration before clearing the fields.
 */
using UnityEngine;
using FairyGUI;


namespace ETHotfix
{
	[ETModel.ObjectSystem]
	public class FUIGatot_Card_Green_MultipleAwakeSystem : AwakeSystem<FUIGatot_Card_Green_Multiple, FairyGUI.GObject> 
	{
		public override void Awake(FUIGatot_Card_Green_Multiple self, FairyGUI.GObject go)
		{
			self.Awake(go);
		}
	}

	public sealed class FUIGatot_Card_Green_Multiple:FUI
	{

		public const string UIPackageName = "Slots_Gatot@GatotGame";
		public const string UIResName = "Gatot_Card_Green_Multiple";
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

		public static FUIGatot_Card_Green_Multiple CreateInstance()
		{
			return ComponentFactory.Create<FUIGatot_Card_Green_Multiple, FairyGUI.GObject>(CreateGObject());
		}

		/// <summary>
		/// Returns right away; the task completes once FairyGUI invokes the callback with the
		/// created object and the wrapper is built.
		/// </summary>
		public static ETModel.ETTask<FUIGatot_Card_Green_Multiple> CreateInstanceAsync(Entity domain)
		{
			ETModel.ETTaskCompletionSource<FUIGatot_Card_Green_Multiple> tcs = new ETModel.ETTaskCompletionSource<FUIGatot_Card_Green_Multiple>();
			CreateGObjectAsync(go=> 
				{
					tcs.SetResult(ComponentFactory.Create<FUIGatot_Card_Green_Multiple, FairyGUI.GObject>(go));
				}
			);
			return tcs.Task;
		}

		public static FUIGatot_Card_Green_Multiple Create(FairyGUI.GObject go)
		{
			return ComponentFactory.Create<FUIGatot_Card_Green_Multiple, FairyGUI.GObject>(go);
		}

		public static FUIGatot_Card_Green_Multiple GetFromPool(FairyGUI.GObject go)
		{
			FUIGatot_Card_Green_Multiple retVal = GObjectHelper.Get<FUIGatot_Card_Green_Multiple>(go);
			if (retVal == null)
			{
				retVal = FUIGatot_Card_Green_Multiple.Create(go);
			}
			retVal.isFromFGUIPool = true;
			return retVal;
		}

		//推荐使用 FUIGatot_Card_Green_Multiple.CreateInstance来实例化UI
		public void Awake(FairyGUI.GObject go)
		{
			// A null object skips binding and registration, so the fields stay null.
			if (go == null)
				return;		
			this.GObject = go;
			if(string.IsNullOrWhiteSpace(this.Name)){
				this.Name = Id.ToString();
			}

			self = (FairyGUI.GComponent)go;

			// Registration is keyed on self, so GetFromPool with this same GObject returns this
			// wrapper until Dispose removes it.
			GObjectHelper.Add(this.self, this);


			var com = go.asCom;
			if (com != null)
			{
				icon = (FairyGUI.GImage)com.GetChild("icon");
				win = (FairyGUI.GLoader3D)com.GetChild("win");
			}

		}
		
		public override void Dispose()
		{
			// A second Dispose returns here, so base.Dispose and the removal run only once.
			if (IsDisposed)
				return;
			
			base.Dispose();
			GObjectHelper.Remove(self);
			self = null;
			icon = null;
			win = null;
		}
	}
}
