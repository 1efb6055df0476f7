/*
 * Wraps one Gatot_Item_Record entry as an ET component, binding a CardType controller, a count
 * text, an icon loader and a gold text. The objects come from the static factories or from
 * GetFromPool. The AwakeSystem hands each object to Awake, which registers it in GObjectHelper and
 * binds the children, and Dispose reverses both steps.
 */
using System;
using ETModel;
using FairyGUI;
using UnityEngine;

namespace ETHotfix
{
	[ObjectSystem]
	public class FUIGatot_Item_RecordAwakeSystem : AwakeSystem<FUIGatot_Item_Record, GObject>
	{
		public override void Awake(FUIGatot_Item_Record self, GObject go)
		{
			// Invoked by ComponentFactory.Create, so the fields are bound once Create returns.
			self.Awake(go);
		}
	}
	// 自动生成，禁止手动修改
	public sealed class FUIGatot_Item_Record: FUI
	{
		public const string UIPackageName = "Slots_Gatot@GatotGame";
		public const string UIResName = "Gatot_Item_Record";
		public GComponent self;
		public Controller CardType;
		public GTextField Count;
		public GLoader icon;
		public GTextField Gold;

		private static GObject CreateGObject()
		{
    		return UIPackage.CreateObject(UIPackageName, UIResName);
		}
		
		private static void CreateGObjectAsync(UIPackage.CreateObjectCallback result)
		{
			UIPackage.CreateObjectAsync(UIPackageName, UIResName, result);
		}

		public static FUIGatot_Item_Record CreateInstance()
		{
			// Synchronous path, which builds the object from the two constants and wraps it.
			return ComponentFactory.Create<FUIGatot_Item_Record, GObject>( CreateGObject());
		}

		public static async ETModel.ETTask<FUIGatot_Item_Record> CreateInstanceAsync(Entity domain)
		{
    		ETTaskCompletionSource<FUIGatot_Item_Record> tcs = new ETTaskCompletionSource<FUIGatot_Item_Record>();
			CreateGObjectAsync((go) =>
			{
				tcs.SetResult(ComponentFactory.Create<FUIGatot_Item_Record, GObject>(go));
				return;
			} );
			return await tcs.Task;
		}
		public static FUIGatot_Item_Record Create(GObject go)
		{
			return ComponentFactory.Create<FUIGatot_Item_Record, GObject>( go);
		}
		public static FUIGatot_Item_Record GetFromPool(GObject go)
        {
            // Returns the wrapper already registered for this object, if any.
            FUIGatot_Item_Record fui = GObjectHelper.Get<FUIGatot_Item_Record>(go);
            if (fui == null)
            {
                fui = ComponentFactory.Create<FUIGatot_Item_Record, GObject>(go);
            }
            fui.isFromFGUIPool = true;
            return fui;
        }
		
		public void Awake(FairyGUI.GObject go)
		{
			if (go == null)
			{ 
				return;
			}
			this.GObject = go;
			// 如果没有设置Name，那么就用Id代替
			if (string.IsNullOrWhiteSpace(this.Name))
			{
				this.Name = this.Id.ToString();
			}
			// The direct cast throws when the object is not a GComponent.
			this.self = (FairyGUI.GComponent)go;
			GObjectHelper.Add(this.self, this);
			GComponent com = go.asCom;
			if (com != null)
			{
				// CardType is a controller, fetched with GetController rather than GetChild, so it
				// switches pages of this component instead of being a child object.
				this.CardType = com.GetController("CardType");
				this.Count = (FairyGUI.GTextField)com.GetChild("Count");
				this.icon = (FairyGUI.GLoader)com.GetChild("icon");
				this.Gold = (FairyGUI.GTextField)com.GetChild("Gold");
			}
			else
			{ 
				return;
			}
		}

		public override void Dispose()
		{
			if (this.IsDisposed)
			{
				return;
			}

			// The base is disposed first, then the object is unregistered and the fields are
			// cleared.
			base.Dispose();
			GObjectHelper.Remove(this.self);
			this.self = null;
			this.CardType = null;
			this.Count = null;
			this.icon = null;
			this.Gold = null;
		}
	}
}
