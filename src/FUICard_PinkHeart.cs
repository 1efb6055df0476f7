/*
 * Gives the StarLightPrincess package's "Card_PinkHeart" component an ETHotfix FUI wrapper. The
 * static factories create or fetch the FairyGUI object, and ComponentFactory.Create then triggers
 * Awake through the awake system. Awake stores the object, defaults Name to the Id, links the
 * wrapper in GObjectHelper and caches the icon and win children. Dispose clears these in reverse.
 */
using ETModel;
using ETHotfix;
using UnityEngine;
using System.Collections.Generic;
using FairyGUI;
using FUtility;


namespace ETHotfix
{
    [ObjectSystem]
    public class FUICard_PinkHeartAwakeSystem : AwakeSystem<FUICard_PinkHeart, FairyGUI.GObject>
    {
        public override void Awake(FUICard_PinkHeart self, FairyGUI.GObject go) { self.Awake(go); }
    }

	public sealed partial class FUICard_PinkHeart : FUI
	{
		public const string UIPackageName = "Slots_StarLightPrincess@StarLightPrincessGame";
		public const string UIResName = "Card_PinkHeart";
		public FairyGUI.GComponent self;
		public FairyGUI.GImage icon;
		public FairyGUI.GLoader3D win;
		
		private static GObject CreateGObject()
		{
			return FairyGUI.UIPackage.CreateObject(UIPackageName, UIResName);
		}
		
		private static void CreateGObjectAsync(FairyGUI.UIPackage.CreateObjectCallback result)
		{
			FairyGUI.UIPackage.CreateObjectAsync(UIPackageName, UIResName, result);
		}
		
		public static FUICard_PinkHeart CreateInstance()
		{
			return ComponentFactory.Create<FUICard_PinkHeart, FairyGUI.GObject>(CreateGObject(),false);
		}
	
		public static ETTask<FUICard_PinkHeart> CreateInstanceAsync(Entity domain)
		{
			var tcs = new ETTaskCompletionSource<FUICard_PinkHeart>();
			// ETTaskCompletionSource turns the callback-style CreateObjectAsync into an awaitable
			// task whose result is the wrapped card.
			CreateGObjectAsync((go)=>{ tcs.SetResult(ComponentFactory.Create<FUICard_PinkHeart, FairyGUI.GObject>(go,false)); });
			return tcs.Task;
		}
	
		public static FUICard_PinkHeart Create(FairyGUI.GObject go)
		{
			return ComponentFactory.Create<FUICard_PinkHeart, FairyGUI.GObject>(go,false);
		}
		
		public static FUICard_PinkHeart GetFromPool(FairyGUI.GObject go)
		{
			// Reuses an existing wrapper rather than creating a second entity for the same
			// GObject.
			var ui = GObjectHelper.Get<FUICard_PinkHeart>(go);
			if(ui == null)
			{
				ui = FUICard_PinkHeart.Create(go);
			}
			ui.isFromFGUIPool = true;
			return ui;
		}

		public void Awake(FairyGUI.GObject go)
		{
			if( go == null )
			{
				// A null go leaves GObject, self, icon and win unset, so any later use of those
				// fields meets null.
				return;
			}
			
			this.GObject = go;
			
			if(string.IsNullOrWhiteSpace(this.Name))
			{
				this.Name = this.Id.ToString();
			}

			self = (FairyGUI.GComponent)go;

			GObjectHelper.Add(self, this);
            
			var com = go.asCom;
			if( com != null )
			{
								// A missing child named "icon" leaves this field null, because
								// casting null succeeds; a child of another type throws
								// InvalidCastException instead.
								icon = (FairyGUI.GImage)(com.GetChild("icon"));
								win = (FairyGUI.GLoader3D)(com.GetChild("win"));
							}
		}

		public override void Dispose()
		{
			if(this.IsDisposed)
			{
				return;
			}
			
			base.Dispose();
			GObjectHelper.Remove(self);
			self = null;
			icon = null;
			win = null;
		}
	}
}
