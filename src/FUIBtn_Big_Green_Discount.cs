/*
 * Wraps a GButton from the Common package in an FUI entity and keeps its discount_title text
 * field. Creation, pooling, awake and dispose follow the same steps as FUIBtn_BigIcon. Awake
 * stores the button as self and registers it with GObjectHelper, and Dispose removes that
 * registration before clearing the fields.
 */
using System.Collections.Generic;
using FairyGUI;

namespace ETHotfix
{
    [ObjectSystem]
	public class FUIBtn_Big_Green_DiscountAwakeSystem : AwakeSystem<FUIBtn_Big_Green_Discount, GObject> 
	{
		public override void Awake(FUIBtn_Big_Green_Discount self, GObject go)
		{
			self.Awake(go);
		}
	}

	public sealed class FUIBtn_Big_Green_Discount: FUI
	{
		public const string UIPackageName = "Common";
		public const string UIResName = "##Btn_Big_Green_Discount";
		
		public GButton self;
		public GTextField discount_title;
		private static GObject CreateGObject()
		{
			return FairyGUI.UIPackage.CreateObject(UIPackageName, UIResName);
		}
		
		private static void CreateGObjectAsync(UIPackage.CreateObjectCallback result)
		{
			FairyGUI.UIPackage.CreateObjectAsync(UIPackageName, UIResName, result);
		}
		
		public static FUIBtn_Big_Green_Discount CreateInstance()
		{
			return ComponentFactory.Create<FUIBtn_Big_Green_Discount, GObject>(CreateGObject());
		}

		public static ETModel.ETTask<FUIBtn_Big_Green_Discount> CreateInstanceAsync(Entity domain)
		
		{
			ETModel.ETTaskCompletionSource<FUIBtn_Big_Green_Discount> tcs = new ETModel.ETTaskCompletionSource<FUIBtn_Big_Green_Discount>();
			CreateGObjectAsync(go => {
				tcs.SetResult(ComponentFactory.Create<FUIBtn_Big_Green_Discount, GObject>(go));});
			return tcs.Task;
		}
		
		public static FUIBtn_Big_Green_Discount Create(GObject go)
		{
			return ComponentFactory.Create<FUIBtn_Big_Green_Discount, GObject>(go);
		}

		public static FUIBtn_Big_Green_Discount GetFromPool(GObject go)
		{
			FUIBtn_Big_Green_Discount component = GObjectHelper.Get<FUIBtn_Big_Green_Discount>(go);
			if (component == null)
			{
				component = Create(go);
			}

			component.isFromFGUIPool = true;
			return component;
		}
		
		public void Awake(GObject go)
		{
			if (go == null)
			{
				return;
			}

			GObject = go;
			Name = string.IsNullOrWhiteSpace(Name) ? Id.ToString() : Name;
            
			// go must be a GButton. Any other GObject makes this cast throw InvalidCastException
			// before anything is registered.
			self = (GButton) go;

			GObjectHelper.Add(self, this);

			GComponent goc = go.asCom;
			if (goc != null)
			{
				discount_title = (GTextField)goc.GetChild("discount_title");
			}
		}
		
		public override void Dispose()
		{
			// A second Dispose call returns here, so base.Dispose and the GObjectHelper removal
			// run once per instance.
			if (IsDisposed)
			{
				return;
			}

			base.Dispose();
			
			// Remove needs self before it is cleared, because Awake registered under that same
			// object. Setting self to null first would pass null here.
			GObjectHelper.Remove(this.self);
			self = null;
			discount_title = null;
		}
	}
}
