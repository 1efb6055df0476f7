/*
 * Wraps the Item_Gatot_TotalRate component from the "Slots_Gatot@GatotGame" package and exposes
 * its Total_Rate text field and two transitions, playScale_1 and playScale_2. Its creators pass
 * the object to ComponentFactory.Create. Its instance Awake binds the object, registers it with
 * GObjectHelper and looks up the three children by name. Dispose removes the registration and
 * clears the references.
 */
using System.Collections.Generic;
using UnityEngine;
using ETModel;
using System.Threading.Tasks;
using FairyGUI;

namespace ETHotfix
{
	public sealed class FUIItem_Gatot_TotalRate : FUI
	{
		public const string UIPackageName = "Slots_Gatot@GatotGame";
		public const string UIResName = "Item_Gatot_TotalRate";

		public FairyGUI.GComponent self;
		public FairyGUI.GTextField Total_Rate;
		public FairyGUI.Transition playScale_1;
		public FairyGUI.Transition playScale_2;

		#region 生成代码

		private static FairyGUI.GObject CreateGObject()
		{
			return UIPackage.CreateObject(UIPackageName, UIResName);
		}
		
		private static void CreateGObjectAsync(UIPackage.CreateObjectCallback result) 
		{
			UIPackage.CreateObjectAsync(UIPackageName, UIResName, result);
		}

		public static FUIItem_Gatot_TotalRate CreateInstance()
		{
			// CreateObject builds the component from the package and resource names above, then
			// Create wraps it.
			return ComponentFactory.Create<FUIItem_Gatot_TotalRate, FairyGUI.GObject>(CreateGObject(), false);
		}

		public static ETTask<FUIItem_Gatot_TotalRate> CreateInstanceAsync(Entity domain)
		{
			ETTaskCompletionSource<FUIItem_Gatot_TotalRate> tcs = new ETTaskCompletionSource<FUIItem_Gatot_TotalRate>();
			CreateGObjectAsync(go => tcs.SetResult(ComponentFactory.Create<FUIItem_Gatot_TotalRate, FairyGUI.GObject>(go, false)));
			return tcs.Task;
		}

		public static FUIItem_Gatot_TotalRate Create(FairyGUI.GObject go)
		{
			return ComponentFactory.Create<FUIItem_Gatot_TotalRate, FairyGUI.GObject>(go, false);
		}

		public static FUIItem_Gatot_TotalRate GetFromPool(FairyGUI.GObject go)
		{
			// Reuses a wrapper already registered for go; otherwise Create makes a new one. The
			// result is flagged as pool-owned either way.
			FUIItem_Gatot_TotalRate child = GObjectHelper.Get<FUIItem_Gatot_TotalRate>(go);
			if (child == null)child = Create(go);
			child.isFromFGUIPool = true;
			return child;
		}

		public void Awake(FairyGUI.GObject go)
		{
			if (go == null) return;
			GObject = go;
			// Only a null, empty or whitespace Name falls back to the Id string; with Id 77 a
			// blank Name becomes "77".
			if (string.IsNullOrWhiteSpace(Name))Name = Id.ToString();
			self = (FairyGUI.GComponent)go;
			GObjectHelper.Add(self, this);

			var com = go.asCom;
			if(com != null)
			{
				Total_Rate = (FairyGUI.GTextField)com.GetChild("Total_Rate");
				// Both transitions are fetched from the same component; Dispose later clears both
				// references.
				playScale_1 = com.GetTransition("playScale_1");
				playScale_2 = com.GetTransition("playScale_2");
			}
		}
		#endregion

		public override void Dispose()
		{
			if(this.IsDisposed)
				return;

			// base.Dispose runs before the GObjectHelper entry for self is removed and the fields
			// below are cleared.
			base.Dispose();

			GObjectHelper.Remove(this.self);
			this.self = null;
			Total_Rate = null;
			playScale_1 = null;
			playScale_2 = null;
		}
	}
}
