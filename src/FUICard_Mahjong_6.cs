/*
 * Wraps the Card_Mahjong_6 component of the Slots_Mahjong@MahjongGame package in an FUI entity
 * with typed references to its GImage children, icon and mask. The creation helpers pass an object
 * to ComponentFactory.Create. The AwakeSystem here forwards the entity and object to the
 * instance's Awake, which binds the object and registers it with GObjectHelper. GetFromPool reuses
 * a registered wrapper before creating one, and Dispose reverses the registration.
 */
using FairyGUI;
using System;
using System.Numerics;
using System.Collections.Generic;
using ETModel;

namespace ETHotfix
{
	[ObjectSystem]
	public class FUICard_Mahjong_6AwakeSystem : AwakeSystem<FUICard_Mahjong_6, FairyGUI.GObject>
	{
		/// <summary>
		/// Forwards straight to the instance method, so all binding logic lives in the entity
		/// class.
		/// </summary>
		public override void Awake(FUICard_Mahjong_6 self, FairyGUI.GObject go)
		{
			self.Awake(go);
		}
	}
	
	public sealed class FUICard_Mahjong_6: FUI
	{
		public const string UIPackageName = "Slots_Mahjong@MahjongGame";
        public const string UIResName = "Card_Mahjong_6";
        public FairyGUI.GComponent self;
		public FairyGUI.GImage icon;
		public FairyGUI.GImage mask;
		
		private static FairyGUI.GObject CreateGObject()
		{
			return FairyGUI.UIPackage.CreateObject(UIPackageName, UIResName);
		}

		private static void CreateGObjectAsync(FairyGUI.UIPackage.CreateObjectCallback result)
		{
			FairyGUI.UIPackage.CreateObjectAsync(UIPackageName, UIResName, result);
		}
		
		public static FUICard_Mahjong_6 CreateInstance()
		{
			return ComponentFactory.Create<FUICard_Mahjong_6, FairyGUI.GObject>(CreateGObject());
		}

		public static async ETTask<FUICard_Mahjong_6> CreateInstanceAsync(Entity domain)
		{
			ETTaskCompletionSource<FUICard_Mahjong_6> tcs = new ETTaskCompletionSource<FUICard_Mahjong_6>();
			CreateGObjectAsync(delegate(FairyGUI.GObject go) {
				tcs.SetResult(ComponentFactory.Create<FUICard_Mahjong_6, FairyGUI.GObject>(go));
			});
			return await tcs.Task;
		}
		
		public static FUICard_Mahjong_6 Create(FairyGUI.GObject go)
		{
			return ComponentFactory.Create<FUICard_Mahjong_6, FairyGUI.GObject>(go);
		}
		public static FUICard_Mahjong_6 GetFromPool(FairyGUI.GObject go)
		{
		    // Looks up the wrapper that Awake registered for go. A new one is created only when
		    // none exists, and both paths get the pool flag.
		    var ui = GObjectHelper.Get<FUICard_Mahjong_6>(go);
		    if (ui == null)
		    {
		        ui = Create(go);
		    }
		
		    ui.isFromFGUIPool = true;
		    return ui;
		}
		
		public void Awake(FairyGUI.GObject go)
		{
		    if (go == null)
		    {
		        return;
		    }
		    
		    GObject = go;
		    if (string.IsNullOrWhiteSpace(this.Name))
		    {
		        this.Name = this.Id.ToString();
		    }
		    this.self = (FairyGUI.GComponent)go;
		    // This registration lets GetFromPool find the same wrapper again from this object.
		    GObjectHelper.Add(this.self, this);
		    FairyGUI.GComponent goc = go.asCom;
			if (goc != null)
			{
			    this.icon = (FairyGUI.GImage)goc.GetChild("icon");
				this.mask = (FairyGUI.GImage)goc.GetChild("mask");
			}
		}
		
		
		public override void Dispose()
		{
		    if (this.IsDisposed)
		    {
		        return;
		    }
		    
		    base.Dispose();
		    
		    GObjectHelper.Remove(this.self);
			this.self = null;
			this.icon = null;
			this.mask = null;
		}
	}
}
