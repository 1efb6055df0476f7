using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using ETModel;
using FairyGUI;
using DG.Tweening;
using UnityEngine;

namespace ETHotfix
{
	[ObjectSystem]
	public class FUISssBaiKeAwakeSystem : AwakeSystem<FUISssBaiKe,GObject>
	{
		public override void Awake(FUISssBaiKe self,GObject go)
		{
			self.Awake(go);
		}
	}
	public sealed class FUISssBaiKe:FUI
	{
		public const string UIPackageName = "fish_sss@SssBaiKe";
				
		public const string UIResName = "SssBaiKe";
		
		public GComponent self;
		public FUIWindow_Help BaseWindow;
		public FUISssHelp_Content help;
		
		private static GObject CreateGObject()
		{
			return UIPackage.CreateObject(UIPackageName, UIResName);
		}

		private static void CreateGObjectAsync(UIPackage.CreateObjectCallback result)
		{
			UIPackage.CreateObjectAsync(UIPackageName, UIResName, result);
		}

		public static FUISssBaiKe CreateInstance()
		{
			return ComponentFactory.Create<FUISssBaiKe, GObject>(CreateGObject(), false);
		}
		
		public static async ETModel.ETTask<FUISssBaiKe> CreateInstanceAsync(Entity domain)
		{
			ETTaskCompletionSource<FUISssBaiKe> tcs = new ETTaskCompletionSource<FUISssBaiKe>();
			
			CreateGObjectAsync(go => tcs.SetResult(ComponentFactory.Create<FUISssBaiKe, GObject>(go, false)));

			return await tcs.Task;
		}

		public static FUISssBaiKe Create(GObject go)
		{
			return ComponentFactory.Create<FUISssBaiKe, GObject>(go, false);
		}

		public static FUISssBaiKe GetFromPool(GObject go)
		{
			var ui = GObjectHelper.Get<FUISssBaiKe>(go);
			if (ui == null)
			{
				ui = Create(go);
			}
			ui.isFromFGUIPool = true;
			return ui;
		}

		public void Awake(FairyGUI.GObject go)
		{
			if(go == null)return;

			GObject = go;
			
			if (string.IsNullOrWhiteSpace(Name))
			{
				Name = Id.ToString();
			}
			
			this.self = (GComponent)go;
			GObjectHelper.Add(this.self, this);
							
			var goc = go.asCom;
			if(goc != null)
			{
				BaseWindow = FUIWindow_Help.Create(goc.GetChild("BaseWindow"));
				help = FUISssHelp_Content.Create(goc.GetChild("help"));
				
			}
			
		}		

		public override void Dispose()
		{
			if(this.IsDisposed)
			{
				return;
			}
			
			base.Dispose();
			
			GObjectHelper.Remove(this.self);
			this.self = null;
			BaseWindow.Dispose();
			BaseWindow = null;
			help.Dispose();
			help = null;
		}
	}
}
#if UNITY_EDITOR
namespace ETHotfix
{
    namespace H70278
    {
		public static class ThisHotfixRef
		{
		    public static global::System.Type[] HotfixRefTypes = new global::System.Type[]
		    {
			};
		}
    }
}
#endif
