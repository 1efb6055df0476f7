/*
 * Binds the Mail package's Item_MailAward component to an ET component exposing its
 * goodsTypeControl controller and countText field. CreateInstance and CreateInstanceAsync build a
 * fresh FairyGUI object from the package, while Create and GetFromPool wrap an existing one. Every
 * path goes through ComponentFactory, so the AwakeSystem runs Awake. Awake registers the object
 * with GObjectHelper and Dispose unregisters it, so GetFromPool only finds live wrappers.
 */
using System.Collections.Generic;
using ETModel;
using FairyGUI;
namespace ETHotfix
{
	[ObjectSystem]
	public class FUIItem_MailAwardAwakeSystem : AwakeSystem<FUIItem_MailAward, GObject>
	{
		public override void Awake(FUIItem_MailAward self, GObject go)
		{
			self.Awake(go);
		}
	}
	public sealed class FUIItem_MailAward:FUI
	{
		public const string UIPackageName = "Mail";
		public const string UIResName = "Item_MailAward";
		public GComponent self;
		//---------组件UIAttributeGenerator-----
		public Controller goodsTypeControl;
		public GTextField countText;
		//---------------------------------
		private static GObject CreateGObject()
		{
			return UIPackage.CreateObject(UIPackageName,UIResName);
		}
		private static void CreateGObjectAsync(UIPackage.CreateObjectCallback result)
		{
			UIPackage.CreateObjectAsync(UIPackageName,UIResName,result);
		}
		public static FUIItem_MailAward CreateInstance()
		{
			return ComponentFactory.Create<FUIItem_MailAward,GObject>(CreateGObject());
		}
		/// <summary>
		/// The returned task completes only when FairyGUI's asynchronous creation calls back, and
		/// the wrapper is created inside that callback.
		/// </summary>
		public static ETModel.ETTask<FUIItem_MailAward> CreateInstanceAsync(Entity domain)
		{
			ETTaskCompletionSource < FUIItem_MailAward> tcs = new ETTaskCompletionSource< FUIItem_MailAward>();
			CreateGObjectAsync(go=>
			{
				tcs.SetResult(ComponentFactory.Create<FUIItem_MailAward,GObject>(go));
			});
			return tcs.Task;
		}
		public static FUIItem_MailAward Create(GObject go)
		{
			return ComponentFactory.Create<FUIItem_MailAward,GObject>(go);
		}
		public static FUIItem_MailAward GetFromPool(GObject go)
		{
			var fui= GObjectHelper.Get<FUIItem_MailAward>(go);
			if (fui == null)
			{
			    fui = Create(go);
			}
            fui.isFromFGUIPool = true;
            return fui;
		}
		public void Awake(GObject go)
		{
            if (go == null)
            {
            	return;
            }
			this.GObject = go;
			// A blank name falls back to the entity Id, so Id 42 gives the name "42".
			if(string.IsNullOrWhiteSpace(this.Name))
			{
				this.Name = this.Id.ToString();
			}
			
			self = (GComponent)go;
			GObjectHelper.Add(self,this);
			var com = go.asCom;
			if (com != null)
			{
				//----------组件UIAttributeGenerator------- 
				goodsTypeControl = com.GetController("goodsTypeControl");
				countText = (FairyGUI.GTextField)com.GetChild("countText");
				//----------------------------------------
			}
		}
		public override void Dispose()
		{
			// Guards against running the teardown a second time once IsDisposed is set.
			if(this.IsDisposed)
			    return;
			base.Dispose();
			GObjectHelper.Remove(self);
			self = null;
			//----------组件NUIAttributeGenerator------- 
			goodsTypeControl = null;
			countText = null;
			//----------------------------------------
		}
	}
}
