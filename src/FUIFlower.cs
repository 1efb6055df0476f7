/*
 * Binds a FairyGUI component from the Slots_WL@WLGame package to an ET entity, so hotfix code can
 * reach its anim loader, its Time text field and its t0 transition. Each factory method gets a
 * GObject and passes it to ComponentFactory.Create, and the AwakeSystem forwards that GObject to
 * Awake. Awake registers the pair with GObjectHelper and looks up the children by name. Dispose
 * removes the registration and clears the cached references.
 */
using System;
using System.Collections.Generic;
using ETModel;
using FairyGUI;
namespace ETHotfix
{
	[ObjectSystem]
	public class FUIFlowerAwakeSystem : AwakeSystem<FUIFlower, FairyGUI.GObject>
	{
		public override void Awake(FUIFlower self, FairyGUI.GObject go)
		{
			self.Awake(go);
		}
	}
	
	public sealed class FUIFlower : FUI
	{
		public const string UIPackageName = "Slots_WL@WLGame";
		public const string UIResName = "Flower";
		
		public FairyGUI.GComponent self;
		public FairyGUI.GLoader3D anim;
		public FairyGUI.GTextField Time;
		public FairyGUI.Transition t0;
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
		public static FUIFlower CreateInstance()
		{
			return ComponentFactory.Create<FUIFlower, FairyGUI.GObject>(CreateGObject(),false);
		}
		public static async ETModel.ETTask<FUIFlower> CreateInstanceAsync(Entity domain)
		{
			// The completion source is set inside the FairyGUI callback, so the awaited task
			// finishes only after CreateObjectAsync has delivered the object.
			ETModel.ETTaskCompletionSource<FUIFlower> tcs = new ETModel.ETTaskCompletionSource<FUIFlower>();
			CreateGObjectAsync((FairyGUI.GObject go) => {
				tcs.SetResult(ComponentFactory.Create<FUIFlower, FairyGUI.GObject>(go,false));
			});
			return await tcs.Task;
		}
		
		public static FUIFlower Create(FairyGUI.GObject go)
		{
			return ComponentFactory.Create<FUIFlower, FairyGUI.GObject>(go,false);
		}
		
		public static FUIFlower GetFromPool(FairyGUI.GObject go)
		{
			// A wrapper already registered for go is reused, and only a null lookup creates a new
			// one. Both paths set isFromFGUIPool.
			var ret = GObjectHelper.Get<FUIFlower>(go);
			if (ret == null)
			{
				ret = FUIFlower.Create(go);
			}
			ret.isFromFGUIPool = true;
			return ret;
		}
		
		public void Awake(FairyGUI.GObject go)
		{
			// With a null go, Awake returns before anything is assigned or registered.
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
				this.anim = (FairyGUI.GLoader3D)com.GetChild("anim");
				this.Time = (FairyGUI.GTextField)com.GetChild("Time");
				this.t0 = com.GetTransition("t0");
			}
		}
		
		public override void Dispose()
		{
			if(this.IsDisposed)
				return;
			base.Dispose();
			GObjectHelper.Remove(self);
			this.self = null;
			this.anim = null;
			this.Time = null;
			this.t0 = null;
		}
	}
}
