/*
 * Wraps the WLAperture component from the Slots_WL@WLGame package as an ET entity whose only
 * cached part is the di controller. Creation passes a GObject through ComponentFactory.Create to
 * the AwakeSystem and on to Awake, which registers it with GObjectHelper. Dispose removes that
 * registration.
 */
using System;
using System.Collections.Generic;
using ETModel;
using FairyGUI;
namespace ETHotfix
{
	[ObjectSystem]
	public class FUIWLApertureAwakeSystem : AwakeSystem<FUIWLAperture, FairyGUI.GObject>
	{
		public override void Awake(FUIWLAperture self, FairyGUI.GObject go)
		{
			self.Awake(go);
		}
	}
	
	public sealed class FUIWLAperture : FUI
	{
		public const string UIPackageName = "Slots_WL@WLGame";
		public const string UIResName = "WLAperture";
		
		public FairyGUI.GComponent self;
		public FairyGUI.Controller di;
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
		public static FUIWLAperture CreateInstance()
		{
			return ComponentFactory.Create<FUIWLAperture, FairyGUI.GObject>(CreateGObject(),false);
		}
		public static async ETModel.ETTask<FUIWLAperture> CreateInstanceAsync(Entity domain)
		{
			// The completion source is set inside the FairyGUI callback, so awaiting it waits for
			// the asynchronous object load to finish.
			ETModel.ETTaskCompletionSource<FUIWLAperture> tcs = new ETModel.ETTaskCompletionSource<FUIWLAperture>();
			CreateGObjectAsync((FairyGUI.GObject go) => {
				tcs.SetResult(ComponentFactory.Create<FUIWLAperture, FairyGUI.GObject>(go,false));
			});
			return await tcs.Task;
		}
		
		public static FUIWLAperture Create(FairyGUI.GObject go)
		{
			return ComponentFactory.Create<FUIWLAperture, FairyGUI.GObject>(go,false);
		}
		
		public static FUIWLAperture GetFromPool(FairyGUI.GObject go)
		{
			var ret = GObjectHelper.Get<FUIWLAperture>(go);
			if (ret == null)
			{
				ret = FUIWLAperture.Create(go);
			}
			ret.isFromFGUIPool = true;
			return ret;
		}
		
		public void Awake(FairyGUI.GObject go)
		{
			if(go == null)
				return ;
			this.GObject = go;

			// Only a null, empty or whitespace Name is replaced, using the Id as text. A Name that
			// is already set is kept.
			if(string.IsNullOrWhiteSpace(this.Name))
			{
				this.Name = this.Id.ToString();
			}
			this.self = (FairyGUI.GComponent)go;
			GObjectHelper.Add(self, this);
			var com = go.asCom;
			if(com != null)
			{
				this.di = com.GetController("di");
			}
		}
		
		public override void Dispose()
		{
			// Once IsDisposed is true, Dispose returns before touching the registration or the
			// fields.
			if(this.IsDisposed)
				return;
			base.Dispose();
			GObjectHelper.Remove(self);
			this.self = null;
			this.di = null;
		}
	}
}
