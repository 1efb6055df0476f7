/*
 * Binds the Card_Mahjong_7_Gold component of the Slots_Mahjong@MahjongGame package to an FUI
 * entity and exposes its icon and mask images as fields. The static helpers create or accept an
 * object and pass it to ComponentFactory.Create. The AwakeSystem then calls Awake, which binds the
 * object and registers it with GObjectHelper. GetFromPool reuses a registered wrapper, and Dispose
 * undoes the binding once.
 */
using FairyGUI;
using System;
using System.Numerics;
using System.Collections.Generic;
using ETModel;

namespace ETHotfix
{
	[ObjectSystem]
	public class FUICard_Mahjong_7_GoldAwakeSystem : AwakeSystem<FUICard_Mahjong_7_Gold, FairyGUI.GObject>
	{
		public override void Awake(FUICard_Mahjong_7_Gold self, FairyGUI.GObject go)
		{
			self.Awake(go);
		}
	}
	
	public sealed class FUICard_Mahjong_7_Gold: FUI
	{
		public const string UIPackageName = "Slots_Mahjong@MahjongGame";
        public const string UIResName = "Card_Mahjong_7_Gold";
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
		
		public static FUICard_Mahjong_7_Gold CreateInstance()
		{
			return ComponentFactory.Create<FUICard_Mahjong_7_Gold, FairyGUI.GObject>(CreateGObject());
		}

		public static async ETTask<FUICard_Mahjong_7_Gold> CreateInstanceAsync(Entity domain)
		{
			ETTaskCompletionSource<FUICard_Mahjong_7_Gold> tcs = new ETTaskCompletionSource<FUICard_Mahjong_7_Gold>();
			// The wrapper is built inside the callback, on the object FairyGUI delivers when
			// creation ends.
			CreateGObjectAsync(delegate(FairyGUI.GObject go) {
				tcs.SetResult(ComponentFactory.Create<FUICard_Mahjong_7_Gold, FairyGUI.GObject>(go));
			});
			return await tcs.Task;
		}
		
		public static FUICard_Mahjong_7_Gold Create(FairyGUI.GObject go)
		{
			return ComponentFactory.Create<FUICard_Mahjong_7_Gold, FairyGUI.GObject>(go);
		}
		public static FUICard_Mahjong_7_Gold GetFromPool(FairyGUI.GObject go)
		{
		    var ui = GObjectHelper.Get<FUICard_Mahjong_7_Gold>(go);
		    // No wrapper is registered for go, so a new one is made through Create and its awake.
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
		    // This is a hard cast, so an object that is not a GComponent throws
		    // InvalidCastException here.
		    this.self = (FairyGUI.GComponent)go;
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
		    // Repeat calls stop here, which keeps the removal and the base cleanup to a single
		    // run.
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
