/*
 * Wraps the Common package's red packer tips component, which exposes a single transition, t0, for
 * callers to play. Creation goes through ComponentFactory, whose awake system calls Awake to bind
 * the transition and register the component with GObjectHelper. Dispose removes that registration
 * and drops the transition reference; the transition itself belongs to the component.
 */
using FairyGUI;
using System.Collections.Generic;
using ETModel;
using DG.Tweening;

namespace ETHotfix
{
	[ObjectSystem]
	public class FUIRedPackerTipsAwakeSystem : AwakeSystem<FUIRedPackerTips, GObject> 
	{
		public override void Awake(FUIRedPackerTips self, GObject go)
		{
			self.Awake(go);
		}
	}

	public sealed class FUIRedPackerTips : FUI
	{
		public const string UIPackageName = "Common";
		public const string UIResName = "##RedPackerTips";
		public GComponent self;
		public Transition t0;
		
		private static GObject CreateGObject()
		{
			return UIPackage.CreateObject (UIPackageName, UIResName);
		}

		private static void CreateGObjectAsync(UIPackage.CreateObjectCallback result)
		{
			UIPackage.CreateObjectAsync(UIPackageName, UIResName, result);
		}


		public static FUIRedPackerTips CreateInstance()
		{
			return ComponentFactory.Create<FUIRedPackerTips, GObject>(CreateGObject(), false);
		}

		public static ETTask<FUIRedPackerTips> CreateInstanceAsync(Entity domain)
		{
			ETTaskCompletionSource<FUIRedPackerTips> tcs = new ETTaskCompletionSource<FUIRedPackerTips>();
			CreateGObjectAsync(go =>
			{
				tcs.SetResult(ComponentFactory.Create<FUIRedPackerTips, GObject>(go, false));
			});
			return tcs.Task;
		}
		
		public static FUIRedPackerTips Create(GObject go)
		{
			return ComponentFactory.Create<FUIRedPackerTips, GObject>(go, false);
		}

		public static FUIRedPackerTips GetFromPool(GObject go)
		{
			FUIRedPackerTips fui = GObjectHelper.Get<FUIRedPackerTips>(go);
			if (fui == null)
			{
				fui = FUIRedPackerTips.Create(go);
			}
			// The flag is set whether the wrapper was found in the registry or just created.
			fui.isFromFGUIPool = true;
			return fui;
		}

		public  void Awake(GObject go)
		{			
			if (go == null) 
			{ 
				return ; 
			}
			GObject = go;
			if (string.IsNullOrWhiteSpace(Name))
			{
				Name = Id.ToString();
			}
			
			self = (FairyGUI.GComponent)go;
			GObjectHelper.Add(self, this);
			GComponent com = go.asCom;
			if (com != null)
			{
				// GetTransition looks the animation up by name on the component; nothing here
				// plays it.
				this.t0 = com.GetTransition("t0");
			}
		}
		
        public override void Dispose()
        {
			if (this.IsDisposed)
			{
				return;
			}
			base.Dispose();

			// The registry removal follows base.Dispose and uses self, which is cleared only
			// afterwards.
			GObjectHelper.Remove(self);
			self = null;
			this.t0  = null;
		}
	}
}
