/*
 * Wraps the Card_Mahjong_5_Spine component of the Slots_Mahjong@MahjongGame package in an FUI
 * entity that holds typed references to its GLoader3D children, Spine and Boom.
 * ComponentFactory.Create builds each instance, either from a newly created object or from one the
 * caller supplies. GetFromPool first tries to reuse a wrapper already registered for that object.
 * Awake binds and registers the object, and Dispose removes the registration and clears the
 * references.
 */
using FairyGUI;
using System;
using System.Numerics;
using System.Collections.Generic;
using ETModel;

namespace ETHotfix
{
	public sealed class FUICard_Mahjong_5_Spine: FUI
	{
		public const string UIPackageName = "Slots_Mahjong@MahjongGame";
        public const string UIResName = "Card_Mahjong_5_Spine";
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
		
		public static FUICard_Mahjong_5_Spine CreateInstance()
		{
			return ComponentFactory.Create<FUICard_Mahjong_5_Spine, FairyGUI.GObject>(CreateGObject());
		}

		public static async ETTask<FUICard_Mahjong_5_Spine> CreateInstanceAsync(Entity domain)
		{
			ETTaskCompletionSource<FUICard_Mahjong_5_Spine> tcs = new ETTaskCompletionSource<FUICard_Mahjong_5_Spine>();
			CreateGObjectAsync(delegate(FairyGUI.GObject go) {
				tcs.SetResult(ComponentFactory.Create<FUICard_Mahjong_5_Spine, FairyGUI.GObject>(go));
			});
			// The task completes only when FairyGUI invokes the callback, and the callback builds
			// the wrapper from the object it delivers.
			return await tcs.Task;
		}
		
		public static FUICard_Mahjong_5_Spine Create(FairyGUI.GObject go)
		{
			return ComponentFactory.Create<FUICard_Mahjong_5_Spine, FairyGUI.GObject>(go);
		}
		public static FUICard_Mahjong_5_Spine GetFromPool(FairyGUI.GObject go)
		{
		    var ui = GObjectHelper.Get<FUICard_Mahjong_5_Spine>(go);
		    // A null lookup means no wrapper is registered for go yet, so one is built. Either
		    // branch then gets the pool flag.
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
		    // A blank name falls back to the entity Id, so Id 42 gives the name "42".
		    if (string.IsNullOrWhiteSpace(this.Name))
		    {
		        this.Name = this.Id.ToString();
		    }
		    this.self = (FairyGUI.GComponent)go;
		    GObjectHelper.Add(this.self, this);
		    FairyGUI.GComponent goc = go.asCom;
			if (goc != null)
			{
			    // GetChild returns null for a missing child name, which leaves the field null. A
			    // child of another type makes the cast throw.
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
