/*
 * Wraps the Gatot_Bg component of the Slots_Gatot@GatotGame package as an FUI entity and exposes
 * its State controller. The awake system passes the GObject given to ComponentFactory.Create into
 * Awake. Awake binds the object, registers the wrapper with GObjectHelper and looks up the
 * controller, and Dispose undoes the registration and clears the references.
 */
using UnityEngine;
using FairyGUI;


namespace ETHotfix
{
	[ETModel.ObjectSystem]
	public class FUIGatot_BgAwakeSystem : AwakeSystem<FUIGatot_Bg, FairyGUI.GObject> 
	{
		public override void Awake(FUIGatot_Bg self, FairyGUI.GObject go)
		{
			self.Awake(go);
		}
	}

	public sealed class FUIGatot_Bg:FUI
	{

		public const string UIPackageName = "Slots_Gatot@GatotGame";
		public const string UIResName = "Gatot_Bg";
		public FairyGUI.GComponent self;
		public FairyGUI.Controller State;

		private static FairyGUI.GObject CreateGObject()
		{
			return FairyGUI.UIPackage.CreateObject(UIPackageName, UIResName);
		}

		private static void CreateGObjectAsync(FairyGUI.UIPackage.CreateObjectCallback result)
		{
			FairyGUI.UIPackage.CreateObjectAsync(UIPackageName, UIResName, result);
		}

		public static FUIGatot_Bg CreateInstance()
		{
			return ComponentFactory.Create<FUIGatot_Bg, FairyGUI.GObject>(CreateGObject());
		}

		public static ETModel.ETTask<FUIGatot_Bg> CreateInstanceAsync(Entity domain)
		{
			ETModel.ETTaskCompletionSource<FUIGatot_Bg> tcs = new ETModel.ETTaskCompletionSource<FUIGatot_Bg>();
			CreateGObjectAsync(go=> 
				{
					tcs.SetResult(ComponentFactory.Create<FUIGatot_Bg, FairyGUI.GObject>(go));
				}
			);
			return tcs.Task;
		}

		public static FUIGatot_Bg Create(FairyGUI.GObject go)
		{
			return ComponentFactory.Create<FUIGatot_Bg, FairyGUI.GObject>(go);
		}

		public static FUIGatot_Bg GetFromPool(FairyGUI.GObject go)
		{
			FUIGatot_Bg retVal = GObjectHelper.Get<FUIGatot_Bg>(go);
			if (retVal == null)
			{
				retVal = FUIGatot_Bg.Create(go);
			}
			retVal.isFromFGUIPool = true;
			return retVal;
		}

		//推荐使用 FUIGatot_Bg.CreateInstance来实例化UI
		public void Awake(FairyGUI.GObject go)
		{
			if (go == null)
				return;		
			this.GObject = go;
			if(string.IsNullOrWhiteSpace(this.Name)){
				this.Name = Id.ToString();
			}

			// The direct cast throws InvalidCastException if the object is not a GComponent, so
			// this resource must be a component.
			self = (FairyGUI.GComponent)go;

			GObjectHelper.Add(this.self, this);


			var com = go.asCom;
			if (com != null)
			{
				// The lookup uses the exact name, with a capital S here, so renaming the
				// controller in the package leaves State null.
				State = com.GetController("State");
			}

		}
		
		public override void Dispose()
		{
			if (IsDisposed)
				return;
			
			// Unregistering after base disposal means GetFromPool can no longer return this
			// disposed wrapper for the same GObject.
			base.Dispose();
			GObjectHelper.Remove(self);
			self = null;
			State = null;
		}
	}
}
