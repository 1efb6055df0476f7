/*
 * Wraps the Gatot_Card_Blue_Multiple component as an FUI entity with an icon image and a win 3D
 * loader. The awake system routes each ComponentFactory creation into Awake, which binds the
 * children and records the wrapper in GObjectHelper so GetFromPool can reuse it. Dispose erases
 * that record and the references.
 */
using UnityEngine;
using FairyGUI;


namespace ETHotfix
{
	[ETModel.ObjectSystem]
	public class FUIGatot_Card_Blue_MultipleAwakeSystem : AwakeSystem<FUIGatot_Card_Blue_Multiple, FairyGUI.GObject> 
	{
		public override void Awake(FUIGatot_Card_Blue_Multiple self, FairyGUI.GObject go)
		{
			self.Awake(go);
		}
	}

	public sealed class FUIGatot_Card_Blue_Multiple:FUI
	{

		public const string UIPackageName = "Slots_Gatot@GatotGame";
		public const string UIResName = "Gatot_Card_Blue_Multiple";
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

		public static FUIGatot_Card_Blue_Multiple CreateInstance()
		{
			return ComponentFactory.Create<FUIGatot_Card_Blue_Multiple, FairyGUI.GObject>(CreateGObject());
		}

		public static ETModel.ETTask<FUIGatot_Card_Blue_Multiple> CreateInstanceAsync(Entity domain)
		{
			ETModel.ETTaskCompletionSource<FUIGatot_Card_Blue_Multiple> tcs = new ETModel.ETTaskCompletionSource<FUIGatot_Card_Blue_Multiple>();
			CreateGObjectAsync(go=> 
				{
					tcs.SetResult(ComponentFactory.Create<FUIGatot_Card_Blue_Multiple, FairyGUI.GObject>(go));
				}
			);
			return tcs.Task;
		}

		public static FUIGatot_Card_Blue_Multiple Create(FairyGUI.GObject go)
		{
			return ComponentFactory.Create<FUIGatot_Card_Blue_Multiple, FairyGUI.GObject>(go);
		}

		/// <summary>
		/// Looks up the registered wrapper first; only an unregistered GObject gets a new wrapper,
		/// and its Awake then registers it.
		/// </summary>
		public static FUIGatot_Card_Blue_Multiple GetFromPool(FairyGUI.GObject go)
		{
			FUIGatot_Card_Blue_Multiple retVal = GObjectHelper.Get<FUIGatot_Card_Blue_Multiple>(go);
			if (retVal == null)
			{
				retVal = FUIGatot_Card_Blue_Multiple.Create(go);
			}
			retVal.isFromFGUIPool = true;
			return retVal;
		}

		//推荐使用 FUIGatot_Card_Blue_Multiple.CreateInstance来实例化UI
		public void Awake(FairyGUI.GObject go)
		{
			if (go == null)
				return;		
			this.GObject = go;
			// Name is filled only when it is blank or whitespace, so a non-blank Name is left
			// unchanged.
			if(string.IsNullOrWhiteSpace(this.Name)){
				this.Name = Id.ToString();
			}

			// The cast throws if the object is not a component; registration is keyed on self, the
			// same object that Dispose later removes.
			self = (FairyGUI.GComponent)go;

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
			if (IsDisposed)
				return;
			
			// Removing the helper entry keyed by self needs self still set, so the removal happens
			// before the field is nulled.
			base.Dispose();
			GObjectHelper.Remove(self);
			self = null;
			icon = null;
			win = null;
		}
	}
}
