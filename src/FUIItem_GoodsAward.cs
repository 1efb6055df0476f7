/*
 * Wraps the Common package's goods award item: a goodsType controller, a loader for the goods
 * image and a count text. Every creation path ends in ComponentFactory, whose awake system runs
 * Awake to look up the named controller and children. Awake registers the component with
 * GObjectHelper and Dispose removes it, so GetFromPool can find a live wrapper only between those
 * two calls.
 */
using FairyGUI;
using System.Collections.Generic;
using ETModel;
using DG.Tweening;

namespace ETHotfix
{
	[ObjectSystem]
	public class FUIItem_GoodsAwardAwakeSystem : AwakeSystem<FUIItem_GoodsAward, GObject> 
	{
		public override void Awake(FUIItem_GoodsAward self, GObject go)
		{
			self.Awake(go);
		}
	}

	public sealed class FUIItem_GoodsAward : FUI
	{
		public const string UIPackageName = "Common";
		public const string UIResName = "##Item_GoodsAward";
		public GComponent self;
		public Controller goodsType;
		public GLoader goodsGLoader;
		public GTextField countText;
		
		private static GObject CreateGObject()
		{
			return UIPackage.CreateObject (UIPackageName, UIResName);
		}

		private static void CreateGObjectAsync(UIPackage.CreateObjectCallback result)
		{
			UIPackage.CreateObjectAsync(UIPackageName, UIResName, result);
		}


		public static FUIItem_GoodsAward CreateInstance()
		{
			return ComponentFactory.Create<FUIItem_GoodsAward, GObject>(CreateGObject(), false);
		}

		public static ETTask<FUIItem_GoodsAward> CreateInstanceAsync(Entity domain)
		{
			ETTaskCompletionSource<FUIItem_GoodsAward> tcs = new ETTaskCompletionSource<FUIItem_GoodsAward>();
			CreateGObjectAsync(go =>
			{
				tcs.SetResult(ComponentFactory.Create<FUIItem_GoodsAward, GObject>(go, false));
			});
			return tcs.Task;
		}
		
		public static FUIItem_GoodsAward Create(GObject go)
		{
			return ComponentFactory.Create<FUIItem_GoodsAward, GObject>(go, false);
		}

		public static FUIItem_GoodsAward GetFromPool(GObject go)
		{
			FUIItem_GoodsAward fui = GObjectHelper.Get<FUIItem_GoodsAward>(go);
			if (fui == null)
			{
				fui = FUIItem_GoodsAward.Create(go);
			}
			fui.isFromFGUIPool = true;
			return fui;
		}

		public  void Awake(GObject go)
		{			
			// With a null go the method returns before any field is set, so the wrapper stays
			// unbound and unregistered.
			if (go == null) 
			{ 
				return ; 
			}
			GObject = go;
			// A blank Name falls back to the entity Id, so Id 42 gives the Name "42".
			if (string.IsNullOrWhiteSpace(Name))
			{
				Name = Id.ToString();
			}
			
			// The cast throws if go is not a component, and that happens before anything is
			// registered.
			self = (FairyGUI.GComponent)go;
			GObjectHelper.Add(self, this);
			GComponent com = go.asCom;
			if (com != null)
			{
				// Children and the controller are looked up by name, and a null result passes the
				// cast and leaves that field null.
				this.goodsType = com.GetController("goodsType");
				this.goodsGLoader = (FairyGUI.GLoader)com.GetChild("goodsGLoader");
				this.countText = (FairyGUI.GTextField)com.GetChild("countText");
			}
		}
		
        public override void Dispose()
        {
			if (this.IsDisposed)
			{
				return;
			}
			base.Dispose();

			GObjectHelper.Remove(self);
			self = null;
			this.goodsType  = null;
			this.goodsGLoader  = null;
			this.countText  = null;
		}
	}
}
