/*
 * Wraps the Gatot_BuyFree_Dialog component as an FUI entity and binds a Spine loader, the Gold
 * text field, the loaders Btn_Cancel and Btn_Sure, and a show transition. The awake system hands
 * the GObject to Awake, which resolves each part by name and registers the wrapper in
 * GObjectHelper. GetFromPool later finds that registration, and Dispose removes it.
 */
using UnityEngine;
using FairyGUI;


namespace ETHotfix
{
	[ETModel.ObjectSystem]
	public class FUIGatot_BuyFree_DialogAwakeSystem : AwakeSystem<FUIGatot_BuyFree_Dialog, FairyGUI.GObject> 
	{
		public override void Awake(FUIGatot_BuyFree_Dialog self, FairyGUI.GObject go)
		{
			self.Awake(go);
		}
	}

	public sealed class FUIGatot_BuyFree_Dialog:FUI
	{

		public const string UIPackageName = "Slots_Gatot@GatotGame";
		public const string UIResName = "Gatot_BuyFree_Dialog";
		public FairyGUI.GComponent self;
		public FairyGUI.GLoader3D Spine;
		public FairyGUI.GTextField Gold;
		public FairyGUI.GLoader Btn_Cancel;
		public FairyGUI.GLoader Btn_Sure;
		public FairyGUI.Transition show;

		private static FairyGUI.GObject CreateGObject()
		{
			return FairyGUI.UIPackage.CreateObject(UIPackageName, UIResName);
		}

		private static void CreateGObjectAsync(FairyGUI.UIPackage.CreateObjectCallback result)
		{
			FairyGUI.UIPackage.CreateObjectAsync(UIPackageName, UIResName, result);
		}

		public static FUIGatot_BuyFree_Dialog CreateInstance()
		{
			return ComponentFactory.Create<FUIGatot_BuyFree_Dialog, FairyGUI.GObject>(CreateGObject());
		}

		public static ETModel.ETTask<FUIGatot_BuyFree_Dialog> CreateInstanceAsync(Entity domain)
		{
			ETModel.ETTaskCompletionSource<FUIGatot_BuyFree_Dialog> tcs = new ETModel.ETTaskCompletionSource<FUIGatot_BuyFree_Dialog>();
			CreateGObjectAsync(go=> 
				{
					tcs.SetResult(ComponentFactory.Create<FUIGatot_BuyFree_Dialog, FairyGUI.GObject>(go));
				}
			);
			return tcs.Task;
		}

		public static FUIGatot_BuyFree_Dialog Create(FairyGUI.GObject go)
		{
			return ComponentFactory.Create<FUIGatot_BuyFree_Dialog, FairyGUI.GObject>(go);
		}

		public static FUIGatot_BuyFree_Dialog GetFromPool(FairyGUI.GObject go)
		{
			FUIGatot_BuyFree_Dialog retVal = GObjectHelper.Get<FUIGatot_BuyFree_Dialog>(go);
			if (retVal == null)
			{
				retVal = FUIGatot_BuyFree_Dialog.Create(go);
			}
			// The flag is set on a freshly created wrapper as well, so every instance returned
			// here is marked as pooled.
			retVal.isFromFGUIPool = true;
			return retVal;
		}

		//推荐使用 FUIGatot_BuyFree_Dialog.CreateInstance来实例化UI
		public void Awake(FairyGUI.GObject go)
		{
			if (go == null)
				return;		
			this.GObject = go;
			// A blank Name falls back to the entity Id as text; for example, Id 42 gives the name
			// "42".
			if(string.IsNullOrWhiteSpace(this.Name)){
				this.Name = Id.ToString();
			}

			self = (FairyGUI.GComponent)go;

			GObjectHelper.Add(this.self, this);


			var com = go.asCom;
			if (com != null)
			{
				Spine = (FairyGUI.GLoader3D)com.GetChild("Spine");
				Gold = (FairyGUI.GTextField)com.GetChild("Gold");
				// Btn_Cancel and Btn_Sure are cast to GLoader, so the package must define them as
				// loaders or the cast throws.
				Btn_Cancel = (FairyGUI.GLoader)com.GetChild("Btn_Cancel");
				Btn_Sure = (FairyGUI.GLoader)com.GetChild("Btn_Sure");
				show = com.GetTransition("show");
			}

		}
		
		public override void Dispose()
		{
			if (IsDisposed)
				return;
			
			base.Dispose();
			GObjectHelper.Remove(self);
			// Clearing the fields after unregistering drops the references this wrapper holds to
			// FairyGUI objects.
			self = null;
			Spine = null;
			Gold = null;
			Btn_Cancel = null;
			Btn_Sure = null;
			show = null;
		}
	}
}
