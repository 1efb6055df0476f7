/*
 * Wraps the Card_Mahjong_7_Gold_Spine component of the Slots_Mahjong@MahjongGame package in an FUI
 * entity that holds its Spine and Boom children as GLoader3D fields. Creation goes through
 * ComponentFactory.Create, and the AwakeSystem forwards to Awake. Awake records the object, sets a
 * default name and registers the object with GObjectHelper. GetFromPool looks up that registration
 * before creating, and Dispose removes it and clears the fields.
 */
using FairyGUI;
using System;
using System.Numerics;
using System.Collections.Generic;
using ETModel;

namespace ETHotfix
{
	[ObjectSystem]
	public class FUICard_Mahjong_7_Gold_SpineAwakeSystem : AwakeSystem<FUICard_Mahjong_7_Gold_Spine, FairyGUI.GObject>
	{
		public override void Awake(FUICard_Mahjong_7_Gold_Spine self, FairyGUI.GObject go)
		{
			self.Awake(go);
		}
	}
	
	public sealed class FUICard_Mahjong_7_Gold_Spine: FUI
	{
		public const string UIPackageName = "Slots_Mahjong@MahjongGame";
        public const string UIResName = "Card_Mahjong_7_Gold_Spine";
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
		
		public static FUICard_Mahjong_7_Gold_Spine CreateInstance()
		{
			return ComponentFactory.Create<FUICard_Mahjong_7_Gold_Spine, FairyGUI.GObject>(CreateGObject());
		}

		public static async ETTask<FUICard_Mahjong_7_Gold_Spine> CreateInstanceAsync(Entity domain)
		{
			// The completion source is resolved from inside the FairyGUI callback, so awaiting it
			// yields the wrapper once creation finishes.
			ETTaskCompletionSource<FUICard_Mahjong_7_Gold_Spine> tcs = new ETTaskCompletionSource<FUICard_Mahjong_7_Gold_Spine>();
			CreateGObjectAsync(delegate(FairyGUI.GObject go) {
				tcs.SetResult(ComponentFactory.Create<FUICard_Mahjong_7_Gold_Spine, FairyGUI.GObject>(go));
			});
			return await tcs.Task;
		}
		
		public static FUICard_Mahjong_7_Gold_Spine Create(FairyGUI.GObject go)
		{
			return ComponentFactory.Create<FUICard_Mahjong_7_Gold_Spine, FairyGUI.GObject>(go);
		}
		public static FUICard_Mahjong_7_Gold_Spine GetFromPool(FairyGUI.GObject go)
		{
		    var ui = GObjectHelper.Get<FUICard_Mahjong_7_Gold_Spine>(go);
		    if (ui == null)
		    {
		        ui = Create(go);
		    }
		
		    // The wrapper is marked as pool-sourced whether it was found or newly created.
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
		    // Registration happens before the children are read, so the pair stays registered even
		    // if a later child cast throws.
		    GObjectHelper.Add(this.self, this);
		    FairyGUI.GComponent goc = go.asCom;
			if (goc != null)
			{
			    // A loader missing from the component leaves its field null instead of failing.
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
		    
		    GObjectHelper.Remove(this.self);
			this.self = null;
			this.Spine = null;
			this.Boom = null;
		}
	}
}
