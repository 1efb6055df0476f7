/*
 * Wraps a FairyGUI component that holds three nested FUIItem_ScrollBonus wrappers, item_1 to
 * item_3. It has no package constants and no CreateInstance, so it is built only from an existing
 * GObject through Create or GetFromPool. Awake builds the three children, and Dispose tears them
 * down along with the parent.
 */
using ETModel;
using FairyGUI;
using FairyGUI.Utils;
using UnityEngine;
using System.Collections.Generic;


namespace ETHotfix
{
	[ObjectSystem]
	public class FUIBonus_ScrollAwakeSystem : AwakeSystem<FUIBonus_Scroll, GObject>
	{
		public override void Awake(FUIBonus_Scroll self, GObject go)
		{
			self.Awake(go);
		}
	}
	public sealed class FUIBonus_Scroll: FUI
	{
	    public FairyGUI.GComponent self;
		public FUIItem_ScrollBonus item_1;
		public FUIItem_ScrollBonus item_2;
		public FUIItem_ScrollBonus item_3;
			
		public static FUIBonus_Scroll Create(GObject go)
		{
			return ComponentFactory.Create<FUIBonus_Scroll, GObject>(go, false);
		}
		
		public static FUIBonus_Scroll GetFromPool(FairyGUI.GObject go)
		{
		    FUIBonus_Scroll fui =  GObjectHelper.Get<FUIBonus_Scroll>(go);
			if (fui == null)
			{
				fui = FUIBonus_Scroll.Create(go);
			}

			fui.isFromFGUIPool = true;
			return fui;
		}
		
		public void Awake(GObject go)
		{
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
			if (com != null)
			{
					// Each child is a wrapper of its own, made through FUIItem_ScrollBonus.Create,
					// so it is awakened separately with its own child GObject.
					item_1 = FUIItem_ScrollBonus.Create((com.GetChild("item_1")));
					item_2 = FUIItem_ScrollBonus.Create((com.GetChild("item_2")));
					item_3 = FUIItem_ScrollBonus.Create((com.GetChild("item_3")));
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

				// The nested wrappers are disposed rather than just dropped, because this object
				// created each of them in Awake.
				item_1.Dispose();
				item_1 = null;
			item_2.Dispose();
			item_2 = null;
			item_3.Dispose();
			item_3 = null;
			
		}
	}
}
