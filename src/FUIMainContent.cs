/*
 * Binds the Mail package's MainContent component to an ET component exposing its single content
 * text field. FUIMail wraps its mainContent child through Create and disposes it again from its
 * own Dispose. CreateInstance and CreateInstanceAsync build a standalone copy from the package.
 * Awake stores and registers the object with GObjectHelper so GetFromPool can return the same
 * wrapper for it, and Dispose removes that entry.
 */
using System.Collections.Generic;
using ETModel;
using FairyGUI;
namespace ETHotfix
{
	[ObjectSystem]
	public class FUIMainContentAwakeSystem : AwakeSystem<FUIMainContent, GObject>
	{
		public override void Awake(FUIMainContent self, GObject go)
		{
			self.Awake(go);
		}
	}
	public sealed class FUIMainContent:FUI
	{
		public const string UIPackageName = "Mail";
		public const string UIResName = "MainContent";
		public GComponent self;
		//---------组件UIAttributeGenerator-----
		public GTextField content;
		//---------------------------------
		private static GObject CreateGObject()
		{
			return UIPackage.CreateObject(UIPackageName,UIResName);
		}
		private static void CreateGObjectAsync(UIPackage.CreateObjectCallback result)
		{
			UIPackage.CreateObjectAsync(UIPackageName,UIResName,result);
		}
		public static FUIMainContent CreateInstance()
		{
			return ComponentFactory.Create<FUIMainContent,GObject>(CreateGObject());
		}
		public static ETModel.ETTask<FUIMainContent> CreateInstanceAsync(Entity domain)
		{
			ETTaskCompletionSource < FUIMainContent> tcs = new ETTaskCompletionSource< FUIMainContent>();
			CreateGObjectAsync(go=>
			{
				tcs.SetResult(ComponentFactory.Create<FUIMainContent,GObject>(go));
			});
			return tcs.Task;
		}
		public static FUIMainContent Create(GObject go)
		{
			return ComponentFactory.Create<FUIMainContent,GObject>(go);
		}
		/// <summary>
		/// Prefers the wrapper already mapped to go, creates one only if none exists, and flags the
		/// result as pool-sourced.
		/// </summary>
		public static FUIMainContent GetFromPool(GObject go)
		{
			var fui= GObjectHelper.Get<FUIMainContent>(go);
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
				content = (FairyGUI.GTextField)com.GetChild("content");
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
			content = null;
			//----------------------------------------
		}
	}
}
