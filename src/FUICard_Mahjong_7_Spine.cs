/*
 * Gives the Card_Mahjong_7_Spine component from the Slots_Mahjong@MahjongGame package an FUI
 * entity wrapper whose Spine and Boom fields point at its GLoader3D children.
 * ComponentFactory.Create builds new wrappers, and the AwakeSystem here passes the object to Awake
 * for binding. GetFromPool reuses any wrapper already registered for an object. Dispose runs once,
 * removing the GObjectHelper registration and nulling the cached references.
 */
using FairyGUI;
using System;
using System.Numerics;
using System.Collections.Generic;
using ETModel;

namespace ETHotfix
{
	[ObjectSystem]
	public class FUICard_Mahjong_7_SpineAwakeSystem : AwakeSystem<FUICard_Mahjong_7_Spine, FairyGUI.GObject>
	{
		/// <summary>
		/// A thin bridge from the entity system's awake event to the instance method.
		/// </summary>
		public override void Awake(FUICard_Mahjong_7_Spine self, FairyGUI.GObject go)
		{
			self.Awake(go);
		}
	}
	
	public sealed class FUICard_Mahjong_7_Spine: FUI
	{
		public const string UIPackageName = "Slots_Mahjong@MahjongGame";
        public const string UIResName = "Card_Mahjong_7_Spine";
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
		
		/// <summary>
		/// Builds the object synchronously and wraps it in one step.
		/// </summary>
		public static FUICard_Mahjong_7_Spine CreateInstance()
		{
			return ComponentFactory.Create<FUICard_Mahjong_7_Spine, FairyGUI.GObject>(CreateGObject());
		}

		public static async ETTask<FUICard_Mahjong_7_Spine> CreateInstanceAsync(Entity domain)
		{
			ETTaskCompletionSource<FUICard_Mahjong_7_Spine> tcs = new ETTaskCompletionSource<FUICard_Mahjong_7_Spine>();
			CreateGObjectAsync(delegate(FairyGUI.GObject go) {
				tcs.SetResult(ComponentFactory.Create<FUICard_Mahjong_7_Spine, FairyGUI.GObject>(go));
			});
			return await tcs.Task;
		}
		
		public static FUICard_Mahjong_7_Spine Create(FairyGUI.GObject go)
		{
			return ComponentFactory.Create<FUICard_Mahjong_7_Spine, FairyGUI.GObject>(go);
		}
		public static FUICard_Mahjong_7_Spine GetFromPool(FairyGUI.GObject go)
		{
		    var ui = GObjectHelper.Get<FUICard_Mahjong_7_Spine>(go);
		    if (ui == null)
		    {
		        ui = Create(go);
		    }
		
		    // The flag is set on whichever wrapper is returned, reused or new.
		    ui.isFromFGUIPool = true;
		    return ui;
		}
		
		public void Awake(FairyGUI.GObject go)
		{
		    if (go == null)
		    {
		        return;
		    }
		    
		    // GObject is stored before the name check and the child lookups, so it is set even if
		    // a later cast throws.
		    GObject = go;
		    if (string.IsNullOrWhiteSpace(this.Name))
		    {
		        // For example, Id 1001 with a blank name gives the name "1001".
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
		    
		    GObjectHelper.Remove(this.self);
			this.self = null;
			this.Spine = null;
			this.Boom = null;
		}
	}
}
