/*
 * Wraps the WLFreeGameWin component from the Slots_WL@WLGame package as an ET entity that holds
 * its spine_GLoader3D loader and freeWinText field. Factory methods feed a GObject through
 * ComponentFactory.Create and the AwakeSystem to Awake, which registers the pair with
 * GObjectHelper and fetches both children. Dispose removes the registration and clears them.
 */
using System;
using System.Collections.Generic;
using ETModel;
using FairyGUI;
namespace ETHotfix
{
	[ObjectSystem]
	public class FUIWLFreeGameWinAwakeSystem : AwakeSystem<FUIWLFreeGameWin, FairyGUI.GObject>
	{
		public override void Awake(FUIWLFreeGameWin self, FairyGUI.GObject go)
		{
			self.Awake(go);
		}
	}
	
	public sealed class FUIWLFreeGameWin : FUI
	{
		public const string UIPackageName = "Slots_WL@WLGame";
		public const string UIResName = "WLFreeGameWin";
		
		public FairyGUI.GComponent self;
		public FairyGUI.GLoader3D spine_GLoader3D;
		public FairyGUI.GTextField freeWinText;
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
		public static FUIWLFreeGameWin CreateInstance()
		{
			return ComponentFactory.Create<FUIWLFreeGameWin, FairyGUI.GObject>(CreateGObject(),false);
		}
		public static async ETModel.ETTask<FUIWLFreeGameWin> CreateInstanceAsync(Entity domain)
		{
			// The task is completed from inside the FairyGUI callback, so awaiting it waits for
			// the asynchronous object creation.
			ETModel.ETTaskCompletionSource<FUIWLFreeGameWin> tcs = new ETModel.ETTaskCompletionSource<FUIWLFreeGameWin>();
			CreateGObjectAsync((FairyGUI.GObject go) => {
				tcs.SetResult(ComponentFactory.Create<FUIWLFreeGameWin, FairyGUI.GObject>(go,false));
			});
			return await tcs.Task;
		}
		
		public static FUIWLFreeGameWin Create(FairyGUI.GObject go)
		{
			return ComponentFactory.Create<FUIWLFreeGameWin, FairyGUI.GObject>(go,false);
		}
		
		public static FUIWLFreeGameWin GetFromPool(FairyGUI.GObject go)
		{
			// A wrapper already registered for go is reused. Only when the lookup returns null is
			// a new one created, and both are marked as coming from the pool.
			var ret = GObjectHelper.Get<FUIWLFreeGameWin>(go);
			if (ret == null)
			{
				ret = FUIWLFreeGameWin.Create(go);
			}
			ret.isFromFGUIPool = true;
			return ret;
		}
		
		public void Awake(FairyGUI.GObject go)
		{
			if(go == null)
				return ;
			this.GObject = go;

			// Name falls back to the Id as text only when it is null, empty or whitespace.
			if(string.IsNullOrWhiteSpace(this.Name))
			{
				this.Name = this.Id.ToString();
			}
			this.self = (FairyGUI.GComponent)go;
			GObjectHelper.Add(self, this);
			var com = go.asCom;
			if(com != null)
			{
				// A missing child leaves its field null, and a child of another type makes the
				// cast throw.
				this.spine_GLoader3D = (FairyGUI.GLoader3D)com.GetChild("spine_GLoader3D");
				this.freeWinText = (FairyGUI.GTextField)com.GetChild("freeWinText");
			}
		}
		
		public override void Dispose()
		{
			if(this.IsDisposed)
				return;
			base.Dispose();
			GObjectHelper.Remove(self);
			this.self = null;
			this.spine_GLoader3D = null;
			this.freeWinText = null;
		}
	}
}
