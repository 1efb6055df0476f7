/*
 * Wraps the GatotPool component of the Slots_Gatot@GatotGame package as an FUI entity and caches
 * its state controller. Instances are built from the package by name, either at once or through a
 * callback, or they wrap an existing GObject. Awake registers the wrapper with GObjectHelper so
 * GetFromPool can find it again, and Dispose unregisters it.
 */
using UnityEngine;
using FairyGUI;


namespace ETHotfix
{
	public sealed class FUIGatotPool:FUI
	{

		public const string UIPackageName = "Slots_Gatot@GatotGame";
		public const string UIResName = "GatotPool";
		public FairyGUI.GComponent self;
		public FairyGUI.Controller state;

		private static FairyGUI.GObject CreateGObject()
		{
			return FairyGUI.UIPackage.CreateObject(UIPackageName, UIResName);
		}

		private static void CreateGObjectAsync(FairyGUI.UIPackage.CreateObjectCallback result)
		{
			FairyGUI.UIPackage.CreateObjectAsync(UIPackageName, UIResName, result);
		}

		public static FUIGatotPool CreateInstance()
		{
			return ComponentFactory.Create<FUIGatotPool, FairyGUI.GObject>(CreateGObject());
		}

		/// <summary>
		/// The returned task completes when FairyGUI invokes the creation callback, and its result
		/// is the wrapper built around the object passed to that callback.
		/// </summary>
		public static ETModel.ETTask<FUIGatotPool> CreateInstanceAsync(Entity domain)
		{
			ETModel.ETTaskCompletionSource<FUIGatotPool> tcs = new ETModel.ETTaskCompletionSource<FUIGatotPool>();
			CreateGObjectAsync(go=> 
				{
					tcs.SetResult(ComponentFactory.Create<FUIGatotPool, FairyGUI.GObject>(go));
				}
			);
			return tcs.Task;
		}

		public static FUIGatotPool Create(FairyGUI.GObject go)
		{
			return ComponentFactory.Create<FUIGatotPool, FairyGUI.GObject>(go);
		}

		/// <summary>
		/// Reuses the wrapper that Awake registered for this GObject and creates one only if none
		/// is registered; either way the result is flagged as coming from the FairyGUI pool.
		/// </summary>
		public static FUIGatotPool GetFromPool(FairyGUI.GObject go)
		{
			FUIGatotPool retVal = GObjectHelper.Get<FUIGatotPool>(go);
			if (retVal == null)
			{
				retVal = FUIGatotPool.Create(go);
			}
			retVal.isFromFGUIPool = true;
			return retVal;
		}

		//推荐使用 FUIGatotPool.CreateInstance来实例化UI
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
				state = com.GetController("state");
			}

		}
		
		public override void Dispose()
		{
			if (IsDisposed)
				return;
			
			base.Dispose();
			GObjectHelper.Remove(self);
			self = null;
			state = null;
		}
	}
}
