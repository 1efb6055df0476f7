/*
 * Wraps the Card_Mahjong_6_Gold_Spine component from the Slots_Mahjong@MahjongGame package in an
 * FUI entity that exposes its Spine and Boom GLoader3D children. CreateInstance and
 * CreateInstanceAsync build a new object, Create takes one from the caller, and GetFromPool
 * prefers the wrapper already registered for the object. The AwakeSystem routes creation into
 * Awake, which binds and registers the object. Dispose removes the registration and drops the
 * references.
 */
using FairyGUI;
using System;
using System.Numerics;
using System.Collections.Generic;
using ETModel;

namespace ETHotfix
{
	[ObjectSystem]
	public class FUICard_Mahjong_6_Gold_SpineAwakeSystem : AwakeSystem<FUICard_Mahjong_6_Gold_Spine, FairyGUI.GObject>
	{
		public override void Awake(FUICard_Mahjong_6_Gold_Spine self, FairyGUI.GObject go)
		{
			self.Awake(go);
		}
	}
	
	public sealed class FUICard_Mahjong_6_Gold_Spine: FUI
	{
		public const string UIPackageName = "Slots_Mahjong@MahjongGame";
        public const string UIResName = "Card_Mahjong_6_Gold_Spine";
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
		
		public static FUICard_Mahjong_6_Gold_Spine CreateInstance()
		{
			// On this synchronous path the object is built immediately and handed to
			// ComponentFactory.Create in one call.
			return ComponentFactory.Create<FUICard_Mahjong_6_Gold_Spine, FairyGUI.GObject>(CreateGObject());
		}

		public static async ETTask<FUICard_Mahjong_6_Gold_Spine> CreateInstanceAsync(Entity domain)
		{
			ETTaskCompletionSource<FUICard_Mahjong_6_Gold_Spine> tcs = new ETTaskCompletionSource<FUICard_Mahjong_6_Gold_Spine>();
			CreateGObjectAsync(delegate(FairyGUI.GObject go) {
				tcs.SetResult(ComponentFactory.Create<FUICard_Mahjong_6_Gold_Spine, FairyGUI.GObject>(go));
			});
			return await tcs.Task;
		}
		
		public static FUICard_Mahjong_6_Gold_Spine Create(FairyGUI.GObject go)
		{
			return ComponentFactory.Create<FUICard_Mahjong_6_Gold_Spine, FairyGUI.GObject>(go);
		}
		public static FUICard_Mahjong_6_Gold_Spine GetFromPool(FairyGUI.GObject go)
		{
		    // Returns the existing wrapper when an earlier Awake already bound this object.
		    var ui = GObjectHelper.Get<FUICard_Mahjong_6_Gold_Spine>(go);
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
		    // IsNullOrWhiteSpace also treats a name made only of spaces as blank, so such a name
		    // is replaced by the Id string.
		    if (string.IsNullOrWhiteSpace(this.Name))
		    {
		        this.Name = this.Id.ToString();
		    }
		    this.self = (FairyGUI.GComponent)go;
		    GObjectHelper.Add(this.self, this);
		    FairyGUI.GComponent goc = go.asCom;
			if (goc != null)
			{
			    // Both lookups go by child name. A missing name leaves the loader null, and a
			    // child that is not a GLoader3D makes the cast throw.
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
