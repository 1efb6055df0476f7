/*
 * Wraps the VIP_Progress progress bar from the VIP package as an ET entity and caches its pro_Text
 * field. FUIVIP builds one through Create during its own Awake and disposes it in its own Dispose.
 * Awake here registers the bar with GObjectHelper, and Dispose removes that entry.
 */
using System;
using System.Collections.Generic;
using ETModel;
using FairyGUI;
namespace ETHotfix
{
	[ObjectSystem]
	public class FUIVIP_ProgressAwakeSystem : AwakeSystem<FUIVIP_Progress, FairyGUI.GObject>
	{
		public override void Awake(FUIVIP_Progress self, FairyGUI.GObject go)
		{
			self.Awake(go);
		}
	}
	
	public sealed class FUIVIP_Progress : FUI
	{
		public const string UIPackageName = "VIP";
		public const string UIResName = "VIP_Progress";
		
		public FairyGUI.GProgressBar self;
		public FairyGUI.GTextField pro_Text;
		private static FairyGUI.GObject CreateGObject()
		{
			var ret = FairyGUI.UIPackage.CreateObject(UIPackageName,UIResName);
			return ret;
		}
		private static void CreateGObjectAsync(FairyGUI.UIPackage.CreateObjectCallback result)
		{
			FairyGUI.UIPackage.CreateObjectAsync(UIPackageName,UIResName,result);
		}
		/// <summary>
		/// 创建一个新实例
		/// </summary>
		public static FUIVIP_Progress CreateInstance()
		{
			return ComponentFactory.Create<FUIVIP_Progress, FairyGUI.GObject>(CreateGObject(),false);
		}
		public static async ETModel.ETTask<FUIVIP_Progress> CreateInstanceAsync(Entity domain)
		{
			ETModel.ETTaskCompletionSource<FUIVIP_Progress> tcs = new ETModel.ETTaskCompletionSource<FUIVIP_Progress>();
			CreateGObjectAsync((FairyGUI.GObject go) => {
				tcs.SetResult(ComponentFactory.Create<FUIVIP_Progress, FairyGUI.GObject>(go,false));
			});
			return await tcs.Task;
		}
		
		public static FUIVIP_Progress Create(FairyGUI.GObject go)
		{
			return ComponentFactory.Create<FUIVIP_Progress, FairyGUI.GObject>(go,false);
		}
		
		public static FUIVIP_Progress GetFromPool(FairyGUI.GObject go)
		{
			var ret = GObjectHelper.Get<FUIVIP_Progress>(go);
			if (ret == null)
			{
				ret = FUIVIP_Progress.Create(go);
			}
			// Whether the lookup found a wrapper or a new one was made, the result is marked as
			// coming from the FairyGUI pool.
			ret.isFromFGUIPool = true;
			return ret;
		}
		
		public void Awake(FairyGUI.GObject go)
		{
			if(go == null)
				return ;
			this.GObject = go;

			if(string.IsNullOrWhiteSpace(this.Name))
			{
				this.Name = this.Id.ToString();
			}
			// Here self is typed GProgressBar, so go must be a progress bar or this cast throws
			// InvalidCastException. GProgressBar derives from GComponent in FairyGUI, so asCom
			// below still yields it for the child lookup.
			this.self = (FairyGUI.GProgressBar)go;
			GObjectHelper.Add(self, this);
			var com = go.asCom;
			if(com != null)
			{
				this.pro_Text = (FairyGUI.GTextField)com.GetChild("pro_Text");
			}
		}
		
		public override void Dispose()
		{
			if(this.IsDisposed)
				return;
			base.Dispose();
			GObjectHelper.Remove(self);
			this.self = null;
			this.pro_Text = null;
		}
	}
}
