/*
 * Wraps the Gatot_Card_Clock component as an FUI entity that exposes its icon image and win 3D
 * loader. ComponentFactory.Create passes the GObject through the awake system to Awake, which
 * binds the two children and registers the wrapper with GObjectHelper. GetFromPool reuses that
 * registration, and Dispose removes it.
 */
using UnityEngine;
using FairyGUI;


namespace ETHotfix
{
	[ETModel.ObjectSystem]
	public class FUIGatot_Card_ClockAwakeSystem : AwakeSystem<FUIGatot_Card_Clock, FairyGUI.GObject> 
	{
		public override void Awake(FUIGatot_Card_Clock self, FairyGUI.GObject go)
		{
			self.Awake(go);
		}
	}

	public sealed class FUIGatot_Card_Clock:FUI
	{

		public const string UIPackageName = "Slots_Gatot@GatotGame";
		public const string UIResName = "Gatot_Card_Clock";
		public FairyGUI.GComponent self;
		public FairyGUI.GImage icon;
		public FairyGUI.GLoader3D win;

		/// <summary>
		/// Builds the object by package and resource name in one call, unlike the callback-based
		/// variant below.
		/// </summary>
		private static FairyGUI.GObject CreateGObject()
		{
			return FairyGUI.UIPackage.CreateObject(UIPackageName, UIResName);
		}

		private static void CreateGObjectAsync(FairyGUI.UIPackage.CreateObjectCallback result)
		{
			FairyGUI.UIPackage.CreateObjectAsync(UIPackageName, UIResName, result);
		}

		public static FUIGatot_Card_Clock CreateInstance()
		{
			return ComponentFactory.Create<FUIGatot_Card_Clock, FairyGUI.GObject>(CreateGObject());
		}

		public static ETModel.ETTask<FUIGatot_Card_Clock> CreateInstanceAsync(Entity domain)
		{
			ETModel.ETTaskCompletionSource<FUIGatot_Card_Clock> tcs = new ETModel.ETTaskCompletionSource<FUIGatot_Card_Clock>();
			CreateGObjectAsync(go=> 
				{
					tcs.SetResult(ComponentFactory.Create<FUIGatot_Card_Clock, FairyGUI.GObject>(go));
				}
			);
			return tcs.Task;
		}

		public static FUIGatot_Card_Clock Create(FairyGUI.GObject go)
		{
			return ComponentFactory.Create<FUIGatot_Card_Clock, FairyGUI.GObject>(go);
		}

		public static FUIGatot_Card_Clock GetFromPool(FairyGUI.GObject go)
		{
			FUIGatot_Card_Clock retVal = GObjectHelper.Get<FUIGatot_Card_Clock>(go);
			if (retVal == null)
			{
				retVal = FUIGatot_Card_Clock.Create(go);
			}
			// The flag is set on both the reused wrapper and the newly created one.
			retVal.isFromFGUIPool = true;
			return retVal;
		}

		//推荐使用 FUIGatot_Card_Clock.CreateInstance来实例化UI
		public void Awake(FairyGUI.GObject go)
		{
			if (go == null)
				return;		
			this.GObject = go;
			if(string.IsNullOrWhiteSpace(this.Name)){
				this.Name = Id.ToString();
			}

			self = (FairyGUI.GComponent)go;

			GObjectHelper.Add(this.self, this);


			var com = go.asCom;
			if (com != null)
			{
				// A child missing from the package leaves its field null, while a child of a
				// different type makes the cast throw.
				icon = (FairyGUI.GImage)com.GetChild("icon");
				win = (FairyGUI.GLoader3D)com.GetChild("win");
			}

		}
		
		public override void Dispose()
		{
			if (IsDisposed)
				return;
			
			base.Dispose();
			// Unregistering here stops GetFromPool from returning this disposed wrapper for the
			// same GObject.
			GObjectHelper.Remove(self);
			self = null;
			icon = null;
			win = null;
		}
	}
}
