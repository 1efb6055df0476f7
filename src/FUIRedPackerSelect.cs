/*
 * Wraps the RedPackerSelect component of the Chat package and keeps its three buttons, Btn_5M,
 * Btn_10M and Btn_50M. It follows the same create, pool, awake and dispose flow as the other
 * wrappers here. Awake links the GObject through GObjectHelper and looks up the buttons, and
 * Dispose removes that link and clears them.
 */
using System.Collections.Generic;
using FairyGUI;

namespace ETHotfix
{
    [ObjectSystem]
	public class FUIRedPackerSelectAwakeSystem : AwakeSystem<FUIRedPackerSelect, GObject> 
	{
		public override void Awake(FUIRedPackerSelect self, GObject go)
		{
			self.Awake(go);
		}
	}

	public sealed class FUIRedPackerSelect: FUI
	{
		public const string UIPackageName = "Chat";
		public const string UIResName = "RedPackerSelect";
		
		public GComponent self;
		public GButton Btn_5M;
		public GButton Btn_10M;
		public GButton Btn_50M;
		private static GObject CreateGObject()
		{
			return FairyGUI.UIPackage.CreateObject(UIPackageName, UIResName);
		}
		
		private static void CreateGObjectAsync(UIPackage.CreateObjectCallback result)
		{
			FairyGUI.UIPackage.CreateObjectAsync(UIPackageName, UIResName, result);
		}
		
		public static FUIRedPackerSelect CreateInstance()
		{
			return ComponentFactory.Create<FUIRedPackerSelect, GObject>(CreateGObject());
		}

		/// <summary>
		/// Unlike CreateInstance, which returns once UIPackage.CreateObject does, this completes
		/// later through the callback passed to CreateObjectAsync.
		/// </summary>
		public static ETModel.ETTask<FUIRedPackerSelect> CreateInstanceAsync(Entity domain)
		{
			ETModel.ETTaskCompletionSource<FUIRedPackerSelect> tcs = new ETModel.ETTaskCompletionSource<FUIRedPackerSelect>();
			CreateGObjectAsync(go => {
				tcs.SetResult(ComponentFactory.Create<FUIRedPackerSelect, GObject>(go));});
			return tcs.Task;
		}
		
		public static FUIRedPackerSelect Create(GObject go)
		{
			return ComponentFactory.Create<FUIRedPackerSelect, GObject>(go);
		}

		public static FUIRedPackerSelect GetFromPool(GObject go)
		{
			FUIRedPackerSelect component = GObjectHelper.Get<FUIRedPackerSelect>(go);
			if (component == null)
			{
				component = Create(go);
			}

			component.isFromFGUIPool = true;
			return component;
		}
		
		public void Awake(GObject go)
		{
			if (go == null)
			{
				return;
			}

			GObject = go;
			Name = string.IsNullOrWhiteSpace(Name) ? Id.ToString() : Name;
            
			self = (GComponent) go;

			GObjectHelper.Add(self, this);

			GComponent goc = go.asCom;
			if (goc != null)
			{
				// Each button is found by child name and cast to GButton, so a child of another
				// type under that name makes the cast throw.
				Btn_5M = (GButton)goc.GetChild("Btn_5M");
				Btn_10M = (GButton)goc.GetChild("Btn_10M");
				Btn_50M = (GButton)goc.GetChild("Btn_50M");
			}
		}
		
		public override void Dispose()
		{
			// Returning here on repeat calls keeps base.Dispose and GObjectHelper.Remove from
			// running twice.
			if (IsDisposed)
			{
				return;
			}

			base.Dispose();
			
			GObjectHelper.Remove(this.self);
			self = null;
			Btn_5M = null;
			Btn_10M = null;
			Btn_50M = null;
		}
	}
}
