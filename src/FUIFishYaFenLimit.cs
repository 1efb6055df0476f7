/*
 * Wraps the FishYaFenLimit component of fish_allgame and exposes its six text fields, vip_1
 * through vip_6. The factories create or reuse the wrapper. Awake binds the wrapper to its GObject
 * through GObjectHelper and looks up each text field by name. Dispose removes that binding and
 * clears the six references without disposing the text objects.
 */
using System.Collections.Generic;
using ETModel;
using FairyGUI;

namespace ETHotfix
{
	[ObjectSystem]
	public class FUIFishYaFenLimitAwakeSystem: AwakeSystem<FUIFishYaFenLimit, GObject>
	{
		public override void Awake(FUIFishYaFenLimit self, FairyGUI.GObject go)
		{
			self.Awake(go);
		}
	}

	public sealed class FUIFishYaFenLimit: FUI
	{
		public const string UIPackageName = "fish_allgame@FishAllGame";
		public const string UIResName = "##FishYaFenLimit";
		public FairyGUI.GComponent self;
		public FairyGUI.GTextField vip_1;
		public FairyGUI.GTextField vip_3;
		public FairyGUI.GTextField vip_2;
		public FairyGUI.GTextField vip_4;
		public FairyGUI.GTextField vip_5;
		public FairyGUI.GTextField vip_6;
		private static GObject CreateGObject()
		{
			return UIPackage.CreateObject(UIPackageName, UIResName);
		}

		private static void CreateGObjectAsync(UIPackage.CreateObjectCallback result)
		{
			UIPackage.CreateObjectAsync(UIPackageName, UIResName, result);
		}
		
		public static FUIFishYaFenLimit CreateInstance()
		{
			return ComponentFactory.Create<FUIFishYaFenLimit, GObject>(CreateGObject(), false);
		}
		
		public static ETTask<FUIFishYaFenLimit> CreateInstanceAsync(Entity domain)
		{
			ETTaskCompletionSource<FUIFishYaFenLimit> tcs = new ETTaskCompletionSource<FUIFishYaFenLimit>();
			CreateGObjectAsync((go) => { tcs.SetResult(ComponentFactory.Create<FUIFishYaFenLimit, GObject>(go, false)); });
			return tcs.Task;
		}

		public static FUIFishYaFenLimit Create(GObject go)
		{
			return ComponentFactory.Create<FUIFishYaFenLimit, GObject>(go, false);
		}

		public static FUIFishYaFenLimit GetFromPool(GObject go)
		{
			// Returns the wrapper already registered for this object when there is one; otherwise
			// it creates one, and both paths set isFromFGUIPool.
			FUIFishYaFenLimit fui = GObjectHelper.Get<FUIFishYaFenLimit>(go);
			if (fui == null)
			{
				fui = FUIFishYaFenLimit.Create(go);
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
			GObject = go;
			if (string.IsNullOrWhiteSpace(this.Name))
			{
				this.Name = this.Id.ToString();
			}
			// The explicit cast throws if the resource is not a GComponent.
			self = (FairyGUI.GComponent)go;
			GObjectHelper.Add(self, this);
			var com = go.asCom;
			if (com != null)
			{
				// Because each lookup goes by name, the order vip_1, vip_3, vip_2 does not matter.
				// A missing child leaves its field null, and a child that is not a text field
				// makes the cast throw.
				vip_1 = (FairyGUI.GTextField)com.GetChild("vip_1");
				vip_3 = (FairyGUI.GTextField)com.GetChild("vip_3");
				vip_2 = (FairyGUI.GTextField)com.GetChild("vip_2");
				vip_4 = (FairyGUI.GTextField)com.GetChild("vip_4");
				vip_5 = (FairyGUI.GTextField)com.GetChild("vip_5");
				vip_6 = (FairyGUI.GTextField)com.GetChild("vip_6");
			}
			
		}
		public override void Dispose()
		{
			if(this.IsDisposed)
			{
				return;
			}
			base.Dispose();
			// Undoes the GObjectHelper.Add from Awake before the field references are dropped.
			GObjectHelper.Remove(self);
			this.self = null;
			vip_1 = null;
			vip_3 = null;
			vip_2 = null;
			vip_4 = null;
			vip_5 = null;
			vip_6 = null;
		}
	}
}
