/*
 * Wraps the GiveGift package's GetGift_Center component, binding a gift list and an empty-state
 * panel to typed fields. The AwakeSystem routes ComponentFactory's awake call, with its FairyGUI
 * object, into Awake, and every static factory goes through that path. Awake registers the entity
 * with GObjectHelper and resolves the children by name. Dispose unregisters it and releases the
 * panel wrapper.
 */
using ETModel;
using FairyGUI;
using UnityEngine;

namespace ETHotfix
{
	[ObjectSystem]
	public class FUIGetGift_CenterAwakeSystem : AwakeSystem<FUIGetGift_Center, GObject>
	{
		public override void Awake(FUIGetGift_Center self, FairyGUI.GObject go)
		{
			// All binding work happens in the instance Awake; this hook only forwards the object
			// to it.
			self.Awake(go);
		}
	}


	public sealed class FUIGetGift_Center: FUI
	{
		public const string UIPackageName = "GiveGift";
		public const string UIResName = "GetGift_Center";
        public FairyGUI.GComponent self;
		public FairyGUI.GList GiftList;
		public FUIWinodwFill No_Gift;
		private static GObject CreateGObject()
		{
			return UIPackage.CreateObject(UIPackageName, UIResName);
		}

		private static void CreateGObjectAsync(UIPackage.CreateObjectCallback result)
		{
			UIPackage.CreateObjectAsync(UIPackageName, UIResName, result);
		}

		public static FUIGetGift_Center CreateInstance()
		{
			return ComponentFactory.Create<FUIGetGift_Center, GObject>(CreateGObject());
		}
		
		public static ETTask<FUIGetGift_Center> CreateInstanceAsync(Entity domain)
		{
            ETTaskCompletionSource<FUIGetGift_Center> tcs = new ETTaskCompletionSource<FUIGetGift_Center> ();
			// By the time SetResult runs, ComponentFactory has already awakened the wrapper.
			CreateGObjectAsync((go) =>{
				 tcs.SetResult(ComponentFactory.Create<FUIGetGift_Center, GObject>(go));
            });
            return tcs.Task;
		}
		
		public static FUIGetGift_Center Create(GObject go)
		{
			return ComponentFactory.Create<FUIGetGift_Center, GObject>(go);
		}

		public static FUIGetGift_Center GetFromPool(GObject go)
		{
			// An existing registered wrapper is reused if there is one; isFromFGUIPool is set even
			// on a wrapper that was just created.
			FUIGetGift_Center child = GObjectHelper.Get<FUIGetGift_Center>(go);
			if (child == null)
			{
				child = Create(go);
			}
			child.isFromFGUIPool = true;
			return child;
		}

		public void Awake(FairyGUI.GObject go)
		{
			// For a null object, GiftList and No_Gift stay unset.
			if (go == null)
			{
				return;
			}
			this.GObject = go;
			if (string.IsNullOrWhiteSpace(this.Name))
            {
                this.Name = this.Id.ToString();
            }
			
			self = (FairyGUI.GComponent) go;
			GObjectHelper.Add(self, this);
			var com = go.asCom;
			// GiftList is kept as a raw GList, while No_Gift gets its own wrapper and so needs
			// disposing later.
			if (com!=null)
			{
				{ this.GiftList = (FairyGUI.GList) com.GetChild("GiftList"); }
				{ this.No_Gift = FUIWinodwFill.Create(com.GetChild("No_Gift")); }
			}
		}
		
		public override void Dispose()
		{
			if (this.IsDisposed)
			{
				return;
			}
			base.Dispose();
			// Unregisters the object so that later pool lookups don't hand back this disposed
			// instance.
			GObjectHelper.Remove(self);
			self = null;

			this.GiftList = null;
			this.No_Gift.Dispose();
			this.No_Gift = null;
		}
	}
}
