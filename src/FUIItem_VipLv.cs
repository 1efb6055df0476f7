/*
 * Wraps the Common package's VIP level item and binds its single text field. The static factories
 * either create the object from the package or take an existing GObject. Each hands it to
 * ComponentFactory, whose awake system calls Awake. Awake stores the object, names the entity and
 * registers it with GObjectHelper; Dispose removes that registration and drops the field.
 */
using FairyGUI;
using System.Collections.Generic;
using ETModel;
using DG.Tweening;

namespace ETHotfix
{
	[ObjectSystem]
	public class FUIItem_VipLvAwakeSystem : AwakeSystem<FUIItem_VipLv, GObject> 
	{
		public override void Awake(FUIItem_VipLv self, GObject go)
		{
			self.Awake(go);
		}
	}

	public sealed class FUIItem_VipLv : FUI
	{
		public const string UIPackageName = "Common";
		public const string UIResName = "##Item_VipLv";
		public GComponent self;
		public GTextField VipLv_Text;
		
		private static GObject CreateGObject()
		{
			return UIPackage.CreateObject (UIPackageName, UIResName);
		}

		private static void CreateGObjectAsync(UIPackage.CreateObjectCallback result)
		{
			UIPackage.CreateObjectAsync(UIPackageName, UIResName, result);
		}


		public static FUIItem_VipLv CreateInstance()
		{
			return ComponentFactory.Create<FUIItem_VipLv, GObject>(CreateGObject(), false);
		}

		public static ETTask<FUIItem_VipLv> CreateInstanceAsync(Entity domain)
		{
			ETTaskCompletionSource<FUIItem_VipLv> tcs = new ETTaskCompletionSource<FUIItem_VipLv>();
			CreateGObjectAsync(go =>
			{
				tcs.SetResult(ComponentFactory.Create<FUIItem_VipLv, GObject>(go, false));
			});
			return tcs.Task;
		}
		
		public static FUIItem_VipLv Create(GObject go)
		{
			return ComponentFactory.Create<FUIItem_VipLv, GObject>(go, false);
		}

		public static FUIItem_VipLv GetFromPool(GObject go)
		{
			// Asks GObjectHelper for a wrapper bound to go and builds a new one only when that
			// lookup returns null.
			FUIItem_VipLv fui = GObjectHelper.Get<FUIItem_VipLv>(go);
			if (fui == null)
			{
				fui = FUIItem_VipLv.Create(go);
			}
			fui.isFromFGUIPool = true;
			return fui;
		}

		public  void Awake(GObject go)
		{			
			if (go == null) 
			{ 
				return ; 
			}
			GObject = go;
			if (string.IsNullOrWhiteSpace(Name))
			{
				Name = Id.ToString();
			}
			
			self = (FairyGUI.GComponent)go;
			GObjectHelper.Add(self, this);
			GComponent com = go.asCom;
			if (com != null)
			{
				this.VipLv_Text = (FairyGUI.GTextField)com.GetChild("VipLv_Text");
			}
		}
		
        /// <summary>
        /// Repeat calls return at the IsDisposed guard, so the registry removal runs only once.
        /// </summary>
        public override void Dispose()
        {
			if (this.IsDisposed)
			{
				return;
			}
			base.Dispose();

			GObjectHelper.Remove(self);
			self = null;
			this.VipLv_Text  = null;
		}
	}
}
