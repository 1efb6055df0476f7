/*
 * Wraps the VipUp component from the VipUp package as an ET entity. It caches the spine_ani 3D
 * loader, the VipLv_Text and Tip fields, the award group and the block loader. Factory methods
 * produce a GObject and pass it to ComponentFactory.Create, and the AwakeSystem forwards it to
 * Awake, which registers the pair with GObjectHelper and fetches the children. Dispose reverses
 * that.
 */
using System;
using System.Collections.Generic;
using ETModel;
using FairyGUI;
namespace ETHotfix
{
	[ObjectSystem]
	public class FUIVipUpAwakeSystem : AwakeSystem<FUIVipUp, FairyGUI.GObject>
	{
		public override void Awake(FUIVipUp self, FairyGUI.GObject go)
		{
			self.Awake(go);
		}
	}
	
	public sealed class FUIVipUp : FUI
	{
		public const string UIPackageName = "VipUp";
		public const string UIResName = "VipUp";
		
		public FairyGUI.GComponent self;
		public FairyGUI.GLoader3D spine_ani;
		public FairyGUI.GTextField VipLv_Text;
		public FairyGUI.GTextField Tip;
		public FairyGUI.GGroup award;
		public FairyGUI.GLoader block;
		private static FairyGUI.GObject CreateGObject()
		{
			// The package and resource names are written here as literals equal to UIPackageName
			// and UIResName, so the two must be edited together.
			var ret = FairyGUI.UIPackage.CreateObject("VipUp","VipUp");
			return ret;
		}
		private static void CreateGObjectAsync(FairyGUI.UIPackage.CreateObjectCallback result)
		{
			FairyGUI.UIPackage.CreateObjectAsync("VipUp","VipUp",result);
		}
		/// <summary>
		/// 创建一个新实例
		/// </summary>
		public static FUIVipUp CreateInstance()
		{
			return ComponentFactory.Create<FUIVipUp, FairyGUI.GObject>(CreateGObject(),false);
		}
		public static async ETModel.ETTask<FUIVipUp> CreateInstanceAsync(Entity domain)
		{
			ETModel.ETTaskCompletionSource<FUIVipUp> tcs = new ETModel.ETTaskCompletionSource<FUIVipUp>();
			CreateGObjectAsync((FairyGUI.GObject go) => {
				tcs.SetResult(ComponentFactory.Create<FUIVipUp, FairyGUI.GObject>(go,false));
			});
			return await tcs.Task;
		}
		
		public static FUIVipUp Create(FairyGUI.GObject go)
		{
			return ComponentFactory.Create<FUIVipUp, FairyGUI.GObject>(go,false);
		}
		
		public static FUIVipUp GetFromPool(FairyGUI.GObject go)
		{
			// A null lookup is the only case that creates a wrapper. Found or new, the result is
			// flagged isFromFGUIPool.
			var ret = GObjectHelper.Get<FUIVipUp>(go);
			if (ret == null)
			{
				ret = FUIVipUp.Create(go);
			}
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
			this.self = (FairyGUI.GComponent)go;
			GObjectHelper.Add(self, this);
			var com = go.asCom;
			if(com != null)
			{
				// Each child is matched by name. An absent child leaves its field null, while a
				// child of another type makes the cast throw.
				this.spine_ani = (FairyGUI.GLoader3D)com.GetChild("spine_ani");
				this.VipLv_Text = (FairyGUI.GTextField)com.GetChild("VipLv_Text");
				this.Tip = (FairyGUI.GTextField)com.GetChild("Tip");
				this.award = (FairyGUI.GGroup)com.GetChild("award");
				this.block = (FairyGUI.GLoader)com.GetChild("block");
			}
		}
		
		public override void Dispose()
		{
			if(this.IsDisposed)
				return;
			base.Dispose();
			GObjectHelper.Remove(self);
			this.self = null;
			this.spine_ani = null;
			this.VipLv_Text = null;
			this.Tip = null;
			this.award = null;
			this.block = null;
		}
	}
}
