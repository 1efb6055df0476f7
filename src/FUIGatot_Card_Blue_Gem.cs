/*
 * Wraps the Gatot_Card_Blue_Gem component as an FUI entity that exposes an icon image and a Spine
 * loader named win. Creation goes through ComponentFactory, whose awake system calls Awake to bind
 * the children and register the wrapper in GObjectHelper. Dispose reverses that registration.
 */
using UnityEngine;
using FairyGUI;


namespace ETHotfix
{
	[ETModel.ObjectSystem]
	public class FUIGatot_Card_Blue_GemAwakeSystem : AwakeSystem<FUIGatot_Card_Blue_Gem, FairyGUI.GObject> 
	{
		public override void Awake(FUIGatot_Card_Blue_Gem self, FairyGUI.GObject go)
		{
			self.Awake(go);
		}
	}

	public sealed class FUIGatot_Card_Blue_Gem:FUI
	{

		public const string UIPackageName = "Slots_Gatot@GatotGame";
		public const string UIResName = "Gatot_Card_Blue_Gem";
		public FairyGUI.GComponent self;
		public FairyGUI.GImage icon;
		public FairyGUI.GLoader3D win;

		private static FairyGUI.GObject CreateGObject()
		{
			return FairyGUI.UIPackage.CreateObject(UIPackageName, UIResName);
		}

		private static void CreateGObjectAsync(FairyGUI.UIPackage.CreateObjectCallback result)
		{
			FairyGUI.UIPackage.CreateObjectAsync(UIPackageName, UIResName, result);
		}

		public static FUIGatot_Card_Blue_Gem CreateInstance()
		{
			return ComponentFactory.Create<FUIGatot_Card_Blue_Gem, FairyGUI.GObject>(CreateGObject());
		}

		/// <summary>
		/// No wrapper exists until FairyGUI calls back with the created object; the task then
		/// completes with the new wrapper.
		/// </summary>
		public static ETModel.ETTask<FUIGatot_Card_Blue_Gem> CreateInstanceAsync(Entity domain)
		{
			ETModel.ETTaskCompletionSource<FUIGatot_Card_Blue_Gem> tcs = new ETModel.ETTaskCompletionSource<FUIGatot_Card_Blue_Gem>();
			CreateGObjectAsync(go=> 
				{
					tcs.SetResult(ComponentFactory.Create<FUIGatot_Card_Blue_Gem, FairyGUI.GObject>(go));
				}
			);
			return tcs.Task;
		}

		public static FUIGatot_Card_Blue_Gem Create(FairyGUI.GObject go)
		{
			return ComponentFactory.Create<FUIGatot_Card_Blue_Gem, FairyGUI.GObject>(go);
		}

		public static FUIGatot_Card_Blue_Gem GetFromPool(FairyGUI.GObject go)
		{
			FUIGatot_Card_Blue_Gem retVal = GObjectHelper.Get<FUIGatot_Card_Blue_Gem>(go);
			if (retVal == null)
			{
				retVal = FUIGatot_Card_Blue_Gem.Create(go);
			}
			retVal.isFromFGUIPool = true;
			return retVal;
		}

		//推荐使用 FUIGatot_Card_Blue_Gem.CreateInstance来实例化UI
		public void Awake(FairyGUI.GObject go)
		{
			// A null GObject leaves the wrapper unbound and unregistered, and every field stays
			// null.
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
				// Children are found by name, so icon must be an image and win a 3D loader in the
				// package, or the cast throws; an absent name yields null.
				icon = (FairyGUI.GImage)com.GetChild("icon");
				win = (FairyGUI.GLoader3D)com.GetChild("win");
			}

		}
		
		public override void Dispose()
		{
			if (IsDisposed)
				return;
			
			// A second call returns here at once, so base.Dispose and the unregistering run only
			// once per wrapper.
			base.Dispose();
			GObjectHelper.Remove(self);
			self = null;
			icon = null;
			win = null;
		}
	}
}
