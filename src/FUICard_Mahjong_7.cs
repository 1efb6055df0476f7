/*
 * Wraps the Card_Mahjong_7 component of the Slots_Mahjong@MahjongGame package in an FUI entity and
 * caches its GImage children, icon and mask. New wrappers come from ComponentFactory.Create, and
 * the AwakeSystem below passes the object to Awake. Awake stores the object, defaults the entity
 * name and registers the pair in GObjectHelper so GetFromPool can find it later. Dispose reverses
 * the registration and releases the references.
 */
using FairyGUI;
using System;
using System.Numerics;
using System.Collections.Generic;
using ETModel;

namespace ETHotfix
{
	[ObjectSystem]
	public class FUICard_Mahjong_7AwakeSystem : AwakeSystem<FUICard_Mahjong_7, FairyGUI.GObject>
	{
		/// <summary>
		/// Every awake for this type is delegated to the instance's own Awake method.
		/// </summary>
		public override void Awake(FUICard_Mahjong_7 self, FairyGUI.GObject go)
		{
			self.Awake(go);
		}
	}
	
	public sealed class FUICard_Mahjong_7: FUI
	{
		public const string UIPackageName = "Slots_Mahjong@MahjongGame";
        public const string UIResName = "Card_Mahjong_7";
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
		
		public static FUICard_Mahjong_7 CreateInstance()
		{
			return ComponentFactory.Create<FUICard_Mahjong_7, FairyGUI.GObject>(CreateGObject());
		}

		public static async ETTask<FUICard_Mahjong_7> CreateInstanceAsync(Entity domain)
		{
			// Turns FairyGUI's callback-style async creation into an awaitable ETTask.
			ETTaskCompletionSource<FUICard_Mahjong_7> tcs = new ETTaskCompletionSource<FUICard_Mahjong_7>();
			CreateGObjectAsync(delegate(FairyGUI.GObject go) {
				tcs.SetResult(ComponentFactory.Create<FUICard_Mahjong_7, FairyGUI.GObject>(go));
			});
			return await tcs.Task;
		}
		
		public static FUICard_Mahjong_7 Create(FairyGUI.GObject go)
		{
			return ComponentFactory.Create<FUICard_Mahjong_7, FairyGUI.GObject>(go);
		}
		public static FUICard_Mahjong_7 GetFromPool(FairyGUI.GObject go)
		{
		    var ui = GObjectHelper.Get<FUICard_Mahjong_7>(go);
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
		        // For example, an entity with Id 7 and an empty name is named "7".
		        this.Name = this.Id.ToString();
		    }
		    this.self = (FairyGUI.GComponent)go;
		    GObjectHelper.Add(this.self, this);
		    FairyGUI.GComponent goc = go.asCom;
			if (goc != null)
			{
			    // Children are fetched by name, and an absent one leaves its field null.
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
