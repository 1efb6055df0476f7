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
	public class FUICard_Blue_MultipleAwakeSystem : AwakeSystem<FUICard_Blue_Multiple,GObject>
	{
		public override void Awake(FUICard_Blue_Multiple self,GObject go)
		{
			self.Awake(go);
		}
	}
	public sealed class FUICard_Blue_Multiple:FUI
	{
		public const string UIPackageName = "Slots_StarLightPrincess@StarLightPrincessGame";
				
		public const string UIResName = "Card_Blue_Multiple";
		
		public GComponent self;
		public GImage icon;
		public GLoader3D win;
		
		private static GObject CreateGObject()
		{
			return UIPackage.CreateObject(UIPackageName, UIResName);
		}

		private static void CreateGObjectAsync(UIPackage.CreateObjectCallback result)
		{
			UIPackage.CreateObjectAsync(UIPackageName, UIResName, result);
		}

		public static FUICard_Blue_Multiple CreateInstance()
		{
			return ComponentFactory.Create<FUICard_Blue_Multiple, GObject>(CreateGObject(), false);
		}
		
		public static async ETModel.ETTask<FUICard_Blue_Multiple> CreateInstanceAsync(Entity domain)
		{
			ETTaskCompletionSource<FUICard_Blue_Multiple> tcs = new ETTaskCompletionSource<FUICard_Blue_Multiple>();
			
			CreateGObjectAsync(go => tcs.SetResult(ComponentFactory.Create<FUICard_Blue_Multiple, GObject>(go, false)));

			return await tcs.Task;
		}

		public static FUICard_Blue_Multiple Create(GObject go)
		{
			return ComponentFactory.Create<FUICard_Blue_Multiple, GObject>(go, false);
		}

		public static FUICard_Blue_Multiple GetFromPool(GObject go)
		{
			var ui = GObjectHelper.Get<FUICard_Blue_Multiple>(go);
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
				icon = (GImage)goc.GetChild("icon");
				win = (GLoader3D)goc.GetChild("win");
				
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
			icon = null;
			win = null;
		}
	}
}
#if UNITY_EDITOR
namespace ETHotfix
{
    namespace H40759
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
