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
	public class FUISssHelp_ContentAwakeSystem : AwakeSystem<FUISssHelp_Content,GObject>
	{
		public override void Awake(FUISssHelp_Content self,GObject go)
		{
			self.Awake(go);
		}
	}
	public sealed class FUISssHelp_Content:FUI
	{
		public const string UIPackageName = "fish_sss@SssBaiKe";
				
		public const string UIResName = "SssHelp_Content";
		
		public GComponent self;
		public GList list;
		public FUIFishYaFenLimit YaFen;
		
		private static GObject CreateGObject()
		{
			return UIPackage.CreateObject(UIPackageName, UIResName);
		}

		private static void CreateGObjectAsync(UIPackage.CreateObjectCallback result)
		{
			UIPackage.CreateObjectAsync(UIPackageName, UIResName, result);
		}

		public static FUISssHelp_Content CreateInstance()
		{
			return ComponentFactory.Create<FUISssHelp_Content, GObject>(CreateGObject(), false);
		}
		
		public static async ETModel.ETTask<FUISssHelp_Content> CreateInstanceAsync(Entity domain)
		{
			ETTaskCompletionSource<FUISssHelp_Content> tcs = new ETTaskCompletionSource<FUISssHelp_Content>();
			
			CreateGObjectAsync(go => tcs.SetResult(ComponentFactory.Create<FUISssHelp_Content, GObject>(go, false)));

			return await tcs.Task;
		}

		public static FUISssHelp_Content Create(GObject go)
		{
			return ComponentFactory.Create<FUISssHelp_Content, GObject>(go, false);
		}

		public static FUISssHelp_Content GetFromPool(GObject go)
		{
			var ui = GObjectHelper.Get<FUISssHelp_Content>(go);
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
				list = (GList)goc.GetChild("list");
				YaFen = FUIFishYaFenLimit.Create(goc.GetChild("YaFen"));
				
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
			list = null;
			YaFen.Dispose();
			YaFen = null;
		}
	}
}
#if UNITY_EDITOR
namespace ETHotfix
{
    namespace H86242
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
