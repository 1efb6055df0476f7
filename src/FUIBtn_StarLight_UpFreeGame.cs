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
	public class FUIBtn_StarLight_UpFreeGameAwakeSystem : AwakeSystem<FUIBtn_StarLight_UpFreeGame,GObject>
	{
		public override void Awake(FUIBtn_StarLight_UpFreeGame self,GObject go)
		{
			self.Awake(go);
		}
	}
	public sealed class FUIBtn_StarLight_UpFreeGame:FUI
	{
		public const string UIPackageName = "Slots_StarLightPrincess@StarLightPrincessGame";
				
		public const string UIResName = "Btn_StarLight_UpFreeGame";
		
		public GButton self;
		public Controller State;
		public GTextField gold;
		
		private static GObject CreateGObject()
		{
			return UIPackage.CreateObject(UIPackageName, UIResName);
		}

		private static void CreateGObjectAsync(UIPackage.CreateObjectCallback result)
		{
			UIPackage.CreateObjectAsync(UIPackageName, UIResName, result);
		}

		public static FUIBtn_StarLight_UpFreeGame CreateInstance()
		{
			return ComponentFactory.Create<FUIBtn_StarLight_UpFreeGame, GObject>(CreateGObject(), false);
		}
		
		public static async ETModel.ETTask<FUIBtn_StarLight_UpFreeGame> CreateInstanceAsync(Entity domain)
		{
			ETTaskCompletionSource<FUIBtn_StarLight_UpFreeGame> tcs = new ETTaskCompletionSource<FUIBtn_StarLight_UpFreeGame>();
			
			CreateGObjectAsync(go => tcs.SetResult(ComponentFactory.Create<FUIBtn_StarLight_UpFreeGame, GObject>(go, false)));

			return await tcs.Task;
		}

		public static FUIBtn_StarLight_UpFreeGame Create(GObject go)
		{
			return ComponentFactory.Create<FUIBtn_StarLight_UpFreeGame, GObject>(go, false);
		}

		public static FUIBtn_StarLight_UpFreeGame GetFromPool(GObject go)
		{
			var ui = GObjectHelper.Get<FUIBtn_StarLight_UpFreeGame>(go);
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
			
			this.self = (GButton)go;
			GObjectHelper.Add(this.self, this);
							
			var goc = go.asCom;
			if(goc != null)
			{
				State = goc.GetController("State");
				gold = (GTextField)goc.GetChild("gold");
				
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
			State = null;
			gold = null;
		}
	}
}
#if UNITY_EDITOR
namespace ETHotfix
{
    namespace H35812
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
