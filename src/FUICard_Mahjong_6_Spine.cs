/*
 * Gives the Card_Mahjong_6_Spine component of the Slots_Mahjong@MahjongGame package an FUI entity
 * wrapper with typed access to its Spine and Boom GLoader3D children. Every new instance comes
 * from ComponentFactory.Create. The AwakeSystem defined here hands the object on to Awake, which
 * binds it and registers it with GObjectHelper. GetFromPool checks that registration first, and
 * Dispose clears it along with the cached children.
 */
using FairyGUI;
using System;
using System.Numerics;
using System.Collections.Generic;
using ETModel;

namespace ETHotfix
{
	[ObjectSystem]
	public class FUICard_Mahjong_6_SpineAwakeSystem : AwakeSystem<FUICard_Mahjong_6_Spine, FairyGUI.GObject>
	{
		public override void Awake(FUICard_Mahjong_6_Spine self, FairyGUI.GObject go)
		{
			self.Awake(go);
		}
	}
	
	public sealed class FUICard_Mahjong_6_Spine: FUI
	{
		public const string UIPackageName = "Slots_Mahjong@MahjongGame";
        public const string UIResName = "Card_Mahjong_6_Spine";
        public FairyGUI.GComponent self;
		public FairyGUI.GLoader3D Spine;
		public FairyGUI.GLoader3D Boom;
		
		private static FairyGUI.GObject CreateGObject()
		{
			return FairyGUI.UIPackage.CreateObject(UIPackageName, UIResName);
		}

		private static void CreateGObjectAsync(FairyGUI.UIPackage.CreateObjectCallback result)
		{
			FairyGUI.UIPackage.CreateObjectAsync(UIPackageName, UIResName, result);
		}
		
		public static FUICard_Mahjong_6_Spine CreateInstance()
		{
			return ComponentFactory.Create<FUICard_Mahjong_6_Spine, FairyGUI.GObject>(CreateGObject());
		}

		public static async ETTask<FUICard_Mahjong_6_Spine> CreateInstanceAsync(Entity domain)
		{
			// The task stays pending until the creation callback runs and sets the result.
			ETTaskCompletionSource<FUICard_Mahjong_6_Spine> tcs = new ETTaskCompletionSource<FUICard_Mahjong_6_Spine>();
			CreateGObjectAsync(delegate(FairyGUI.GObject go) {
				tcs.SetResult(ComponentFactory.Create<FUICard_Mahjong_6_Spine, FairyGUI.GObject>(go));
			});
			return await tcs.Task;
		}
		
		public static FUICard_Mahjong_6_Spine Create(FairyGUI.GObject go)
		{
			return ComponentFactory.Create<FUICard_Mahjong_6_Spine, FairyGUI.GObject>(go);
		}
		public static FUICard_Mahjong_6_Spine GetFromPool(FairyGUI.GObject go)
		{
		    var ui = GObjectHelper.Get<FUICard_Mahjong_6_Spine>(go);
		    if (ui == null)
		    {
		        ui = Create(go);
		    }
		
		    // The pool flag is set on every returned wrapper, whether reused or new.
		    ui.isFromFGUIPool = true;
		    return ui;
		}
		
		public void Awake(FairyGUI.GObject go)
		{
		    // Without an object there is nothing to bind, so all fields stay unset and no
		    // registration happens.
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
			    this.Spine = (FairyGUI.GLoader3D)goc.GetChild("Spine");
				this.Boom = (FairyGUI.GLoader3D)goc.GetChild("Boom");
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
			this.Spine = null;
			this.Boom = null;
		}
	}
}
