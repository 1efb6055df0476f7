/*
 * Wraps the Gatot_Card_Gatot component of the Slots_Gatot@GatotGame package as an FUI entity with
 * an icon image and a win 3D loader. Its awake system forwards the creation argument to Awake,
 * which binds the object and its children and registers the wrapper in GObjectHelper. Dispose
 * undoes both.
 */
using UnityEngine;
using FairyGUI;


namespace ETHotfix
{
	[ETModel.ObjectSystem]
	public class FUIGatot_Card_GatotAwakeSystem : AwakeSystem<FUIGatot_Card_Gatot, FairyGUI.GObject> 
	{
		public override void Awake(FUIGatot_Card_Gatot self, FairyGUI.GObject go)
		{
			self.Awake(go);
		}
	}

	public sealed class FUIGatot_Card_Gatot:FUI
	{

		public const string UIPackageName = "Slots_Gatot@GatotGame";
		public const string UIResName = "Gatot_Card_Gatot";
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

		public static FUIGatot_Card_Gatot CreateInstance()
		{
			return ComponentFactory.Create<FUIGatot_Card_Gatot, FairyGUI.GObject>(CreateGObject());
		}

		/// <summary>
		/// The completion source is finished inside the creation callback, so the task result is
		/// the wrapper for the object that FairyGUI built.
		/// </summary>
		public static ETModel.ETTask<FUIGatot_Card_Gatot> CreateInstanceAsync(Entity domain)
		{
			ETModel.ETTaskCompletionSource<FUIGatot_Card_Gatot> tcs = new ETModel.ETTaskCompletionSource<FUIGatot_Card_Gatot>();
			CreateGObjectAsync(go=> 
				{
					tcs.SetResult(ComponentFactory.Create<FUIGatot_Card_Gatot, FairyGUI.GObject>(go));
				}
			);
			return tcs.Task;
		}

		public static FUIGatot_Card_Gatot Create(FairyGUI.GObject go)
		{
			return ComponentFactory.Create<FUIGatot_Card_Gatot, FairyGUI.GObject>(go);
		}

		public static FUIGatot_Card_Gatot GetFromPool(FairyGUI.GObject go)
		{
			FUIGatot_Card_Gatot retVal = GObjectHelper.Get<FUIGatot_Card_Gatot>(go);
			if (retVal == null)
			{
				retVal = FUIGatot_Card_Gatot.Create(go);
			}
			retVal.isFromFGUIPool = true;
			return retVal;
		}

		//推荐使用 FUIGatot_Card_Gatot.CreateInstance来实例化UI
		public void Awake(FairyGUI.GObject go)
		{
			// Returns before touching any field, so a null object leaves the wrapper unregistered
			// and GetFromPool cannot find it.
			if (go == null)
				return;		
			this.GObject = go;
			if(string.IsNullOrWhiteSpace(this.Name)){
				this.Name = Id.ToString();
			}

			// self and the GObject field refer to the same object; the cast throws unless that
			// object is a component.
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
			
			// Because of this guard, disposal runs at most once per wrapper.
			base.Dispose();
			GObjectHelper.Remove(self);
			self = null;
			icon = null;
			win = null;
		}
	}
}
