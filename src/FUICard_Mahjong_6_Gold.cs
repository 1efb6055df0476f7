/*
 * Binds the Card_Mahjong_6_Gold component of the Slots_Mahjong@MahjongGame package to an FUI
 * entity and keeps its icon and mask GImage children as fields. Every creation path ends in
 * ComponentFactory.Create with an object. The AwakeSystem below then runs Awake, which stores the
 * object, names the entity and registers the object-to-wrapper pair with GObjectHelper. Dispose
 * tears these down in reverse.
 */
using FairyGUI;
using System;
using System.Numerics;
using System.Collections.Generic;
using ETModel;

namespace ETHotfix
{
	[ObjectSystem]
	public class FUICard_Mahjong_6_GoldAwakeSystem : AwakeSystem<FUICard_Mahjong_6_Gold, FairyGUI.GObject>
	{
		public override void Awake(FUICard_Mahjong_6_Gold self, FairyGUI.GObject go)
		{
			self.Awake(go);
		}
	}
	
	public sealed class FUICard_Mahjong_6_Gold: FUI
	{
		public const string UIPackageName = "Slots_Mahjong@MahjongGame";
        public const string UIResName = "Card_Mahjong_6_Gold";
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
		
		public static FUICard_Mahjong_6_Gold CreateInstance()
		{
			return ComponentFactory.Create<FUICard_Mahjong_6_Gold, FairyGUI.GObject>(CreateGObject());
		}

		public static async ETTask<FUICard_Mahjong_6_Gold> CreateInstanceAsync(Entity domain)
		{
			// The completion source turns FairyGUI's callback-based async creation into an
			// awaitable ETTask. The await resumes once the callback sets the result.
			ETTaskCompletionSource<FUICard_Mahjong_6_Gold> tcs = new ETTaskCompletionSource<FUICard_Mahjong_6_Gold>();
			CreateGObjectAsync(delegate(FairyGUI.GObject go) {
				tcs.SetResult(ComponentFactory.Create<FUICard_Mahjong_6_Gold, FairyGUI.GObject>(go));
			});
			return await tcs.Task;
		}
		
		public static FUICard_Mahjong_6_Gold Create(FairyGUI.GObject go)
		{
			return ComponentFactory.Create<FUICard_Mahjong_6_Gold, FairyGUI.GObject>(go);
		}
		public static FUICard_Mahjong_6_Gold GetFromPool(FairyGUI.GObject go)
		{
		    var ui = GObjectHelper.Get<FUICard_Mahjong_6_Gold>(go);
		    if (ui == null)
		    {
		        ui = Create(go);
		    }
		
		    // The flag is set even on a reused wrapper, so it ends up true whichever branch ran.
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
			    // A missing child leaves the field null, because GetChild returns null and casting
			    // null succeeds.
			    this.icon = (FairyGUI.GImage)goc.GetChild("icon");
				this.mask = (FairyGUI.GImage)goc.GetChild("mask");
			}
		}
		
		
		public override void Dispose()
		{
		    // This guard makes a second Dispose a no-op, so base.Dispose and the GObjectHelper
		    // removal run at most once.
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
