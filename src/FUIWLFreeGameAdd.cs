/*
 * Wraps the WLFreeGameAdd component from the Slots_WL@WLGame package as an ET entity, caching its
 * times text field and its t2 transition. A GObject from any factory method goes through
 * ComponentFactory.Create and the AwakeSystem into Awake, which registers it with GObjectHelper.
 * Dispose removes the registration and clears the fields.
 */
using System;
using System.Collections.Generic;
using ETModel;
using FairyGUI;
namespace ETHotfix
{
	[ObjectSystem]
	public class FUIWLFreeGameAddAwakeSystem : AwakeSystem<FUIWLFreeGameAdd, FairyGUI.GObject>
	{
		public override void Awake(FUIWLFreeGameAdd self, FairyGUI.GObject go)
		{
			self.Awake(go);
		}
	}
	
	public sealed class FUIWLFreeGameAdd : FUI
	{
		public const string UIPackageName = "Slots_WL@WLGame";
		public const string UIResName = "WLFreeGameAdd";
		
		public FairyGUI.GComponent self;
		public FairyGUI.GTextField times;
		public FairyGUI.Transition t2;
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
		public static FUIWLFreeGameAdd CreateInstance()
		{
			return ComponentFactory.Create<FUIWLFreeGameAdd, FairyGUI.GObject>(CreateGObject(),false);
		}
		public static async ETModel.ETTask<FUIWLFreeGameAdd> CreateInstanceAsync(Entity domain)
		{
			// Completion happens in the FairyGUI callback, so the awaited result exists only after
			// the asynchronous load finishes.
			ETModel.ETTaskCompletionSource<FUIWLFreeGameAdd> tcs = new ETModel.ETTaskCompletionSource<FUIWLFreeGameAdd>();
			CreateGObjectAsync((FairyGUI.GObject go) => {
				tcs.SetResult(ComponentFactory.Create<FUIWLFreeGameAdd, FairyGUI.GObject>(go,false));
			});
			return await tcs.Task;
		}
		
		public static FUIWLFreeGameAdd Create(FairyGUI.GObject go)
		{
			return ComponentFactory.Create<FUIWLFreeGameAdd, FairyGUI.GObject>(go,false);
		}
		
		public static FUIWLFreeGameAdd GetFromPool(FairyGUI.GObject go)
		{
			// Returns the wrapper registered for go if there is one, and otherwise creates it.
			// Both results are flagged isFromFGUIPool.
			var ret = GObjectHelper.Get<FUIWLFreeGameAdd>(go);
			if (ret == null)
			{
				ret = FUIWLFreeGameAdd.Create(go);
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
			// The cast throws InvalidCastException if go is not a GComponent.
			this.self = (FairyGUI.GComponent)go;
			GObjectHelper.Add(self, this);
			var com = go.asCom;
			if(com != null)
			{
				this.times = (FairyGUI.GTextField)com.GetChild("times");
				// t2 is the only transition looked up and cached here.
				this.t2 = com.GetTransition("t2");
			}
		}
		
		public override void Dispose()
		{
			if(this.IsDisposed)
				return;
			base.Dispose();
			GObjectHelper.Remove(self);
			this.self = null;
			this.times = null;
			this.t2 = null;
		}
	}
}
