/*
 * Binds the Mail package's Item_MailBtn button to an ET component exposing its mailInfoControl
 * controller and timeText field. Whichever factory is used, creation runs through ComponentFactory
 * and the AwakeSystem into Awake. Awake stores the GObject, casts it to GButton and registers the
 * pair with GObjectHelper. GetFromPool depends on that registration to hand back an existing
 * wrapper, and Dispose removes it before dropping the field references.
 */
using System.Collections.Generic;
using ETModel;
using FairyGUI;
namespace ETHotfix
{
	[ObjectSystem]
	public class FUIItem_MailBtnAwakeSystem : AwakeSystem<FUIItem_MailBtn, GObject>
	{
		public override void Awake(FUIItem_MailBtn self, GObject go)
		{
			self.Awake(go);
		}
	}
	public sealed class FUIItem_MailBtn:FUI
	{
		public const string UIPackageName = "Mail";
		public const string UIResName = "Item_MailBtn";
		public GButton self;
		//---------组件UIAttributeGenerator-----
		public Controller mailInfoControl;
		public GTextField timeText;
		//---------------------------------
		private static GObject CreateGObject()
		{
			return UIPackage.CreateObject(UIPackageName,UIResName);
		}
		private static void CreateGObjectAsync(UIPackage.CreateObjectCallback result)
		{
			UIPackage.CreateObjectAsync(UIPackageName,UIResName,result);
		}
		/// <summary>
		/// Creates the button synchronously from the package and wraps it in one step.
		/// </summary>
		public static FUIItem_MailBtn CreateInstance()
		{
			return ComponentFactory.Create<FUIItem_MailBtn,GObject>(CreateGObject());
		}
		public static ETModel.ETTask<FUIItem_MailBtn> CreateInstanceAsync(Entity domain)
		{
			ETTaskCompletionSource < FUIItem_MailBtn> tcs = new ETTaskCompletionSource< FUIItem_MailBtn>();
			CreateGObjectAsync(go=>
			{
				tcs.SetResult(ComponentFactory.Create<FUIItem_MailBtn,GObject>(go));
			});
			return tcs.Task;
		}
		public static FUIItem_MailBtn Create(GObject go)
		{
			return ComponentFactory.Create<FUIItem_MailBtn,GObject>(go);
		}
		public static FUIItem_MailBtn GetFromPool(GObject go)
		{
			var fui= GObjectHelper.Get<FUIItem_MailBtn>(go);
			if (fui == null)
			{
			    fui = Create(go);
			}
            fui.isFromFGUIPool = true;
            return fui;
		}
		public void Awake(GObject go)
		{
            // A null object leaves the wrapper unbound, with no GObject, no registration and all
            // fields null.
            if (go == null)
            {
            	return;
            }
			this.GObject = go;
			if(string.IsNullOrWhiteSpace(this.Name))
			{
				this.Name = this.Id.ToString();
			}
			
			// The cast throws if the object is not a GButton, before it is registered with
			// GObjectHelper.
			self = (GButton)go;
			GObjectHelper.Add(self,this);
			var com = go.asCom;
			if (com != null)
			{
				//----------组件UIAttributeGenerator------- 
				mailInfoControl = com.GetController("mailInfoControl");
				timeText = (FairyGUI.GTextField)com.GetChild("timeText");
				//----------------------------------------
			}
		}
		public override void Dispose()
		{
			if(this.IsDisposed)
			    return;
			base.Dispose();
			GObjectHelper.Remove(self);
			self = null;
			//----------组件NUIAttributeGenerator------- 
			mailInfoControl = null;
			timeText = null;
			//----------------------------------------
		}
	}
}
