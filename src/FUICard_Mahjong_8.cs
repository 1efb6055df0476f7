/*
 * Wraps the Card_Mahjong_8 component of the Slots_Mahjong@MahjongGame package in an FUI entity
 * with icon and mask fields for its GImage children. Each new wrapper comes from
 * ComponentFactory.Create. The AwakeSystem then calls Awake to bind the object, give it a default
 * name and register the pair with GObjectHelper. GetFromPool checks that registration first, and
 * Dispose reverses it and frees the references.
 */
using FairyGUI;
using System;
using System.Numerics;
using System.Collections.Generic;
using ETModel;

namespace ETHotfix
{
	[ObjectSystem]
	public class FUICard_Mahjong_8AwakeSystem : AwakeSystem<FUICard_Mahjong_8, FairyGUI.GObject>
	{
		public override void Awake(FUICard_Mahjong_8 self, FairyGUI.GObject go)
		{
			self.Awake(go);
		}
	}
	
	public sealed class FUICard_Mahjong_8: FUI
	{
		public const string UIPackageName = "Slots_Mahjong@MahjongGame";
        public const string UIResName = "Card_Mahjong_8";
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
		
		public static FUICard_Mahjong_8 CreateInstance()
		{
			return ComponentFactory.Create<FUICard_Mahjong_8, FairyGUI.GObject>(CreateGObject());
		}

		public static async ETTask<FUICard_Mahjong_8> CreateInstanceAsync(Entity domain)
		{
			// The returned task completes only after the async creation callback sets its result.
			ETTaskCompletionSource<FUICard_Mahjong_8> tcs = new ETTaskCompletionSource<FUICard_Mahjong_8>();
			CreateGObjectAsync(delegate(FairyGUI.GObject go) {
				tcs.SetResult(ComponentFactory.Create<FUICard_Mahjong_8, FairyGUI.GObject>(go));
			});
			return await tcs.Task;
		}
		
		public static FUICard_Mahjong_8 Create(FairyGUI.GObject go)
		{
			return ComponentFactory.Create<FUICard_Mahjong_8, FairyGUI.GObject>(go);
		}
		public static FUICard_Mahjong_8 GetFromPool(FairyGUI.GObject go)
		{
		    // Reuses the wrapper that an earlier Awake registered for this object, if there is
		    // one.
		    var ui = GObjectHelper.Get<FUICard_Mahjong_8>(go);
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
		    GObjectHelper.Add(this.self, this);
		    FairyGUI.GComponent goc = go.asCom;
			if (goc != null)
			{
			    // Lookups are by child name. An absent child leaves the field null, and a child of
			    // another type makes the cast throw.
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
		    
		    // Pairs with the GObjectHelper.Add call made in Awake.
		    GObjectHelper.Remove(this.self);
			this.self = null;
			this.icon = null;
			this.mask = null;
		}
	}
}
