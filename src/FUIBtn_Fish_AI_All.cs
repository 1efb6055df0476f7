/*
 * Wraps a FairyGUI button from the fish_common package as an ET component. The static factories
 * either build a new wrapper or reuse an existing one, and the system class forwards the factory's
 * Awake event to the instance Awake. Awake caches the button and its "state" controller and
 * registers the pair with GObjectHelper, so GetFromPool can find the wrapper again. Dispose undoes
 * that registration and clears the references.
 */
using System.Collections.Generic;
using ETModel;
using FairyGUI;

namespace ETHotfix
{
	[ObjectSystem]
	public class FUIBtn_Fish_AI_AllAwakeSystem: AwakeSystem<FUIBtn_Fish_AI_All, GObject>
	{
		public override void Awake(FUIBtn_Fish_AI_All self, FairyGUI.GObject go)
		{
			self.Awake(go);
		}
	}

	public sealed class FUIBtn_Fish_AI_All: FUI
	{
		public const string UIPackageName = "fish_common@FishCommon";
		public const string UIResName = "Btn_Fish_AI_All";
		public FairyGUI.GButton self;
		public FairyGUI.Controller state;
		private static GObject CreateGObject()
		{
			return UIPackage.CreateObject(UIPackageName, UIResName);
		}

		private static void CreateGObjectAsync(UIPackage.CreateObjectCallback result)
		{
			UIPackage.CreateObjectAsync(UIPackageName, UIResName, result);
		}
		
		public static FUIBtn_Fish_AI_All CreateInstance()
		{
			return ComponentFactory.Create<FUIBtn_Fish_AI_All, GObject>(CreateGObject(), false);
		}
		
		public static ETTask<FUIBtn_Fish_AI_All> CreateInstanceAsync(Entity domain)
		{
			ETTaskCompletionSource<FUIBtn_Fish_AI_All> tcs = new ETTaskCompletionSource<FUIBtn_Fish_AI_All>();
			// The task stays pending until FairyGUI invokes the callback, then resolves with a new
			// wrapper around the created object.
			CreateGObjectAsync((go) => { tcs.SetResult(ComponentFactory.Create<FUIBtn_Fish_AI_All, GObject>(go, false)); });
			return tcs.Task;
		}

		public static FUIBtn_Fish_AI_All Create(GObject go)
		{
			return ComponentFactory.Create<FUIBtn_Fish_AI_All, GObject>(go, false);
		}

		public static FUIBtn_Fish_AI_All GetFromPool(GObject go)
		{
			// Reuses the wrapper that an earlier Awake bound to this same object; a new one is
			// built only when none is registered.
			FUIBtn_Fish_AI_All fui = GObjectHelper.Get<FUIBtn_Fish_AI_All>(go);
			if (fui == null)
			{
				fui = FUIBtn_Fish_AI_All.Create(go);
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
			// The explicit cast throws if the object is not a GButton, so this resource must stay
			// a button.
			self = (FairyGUI.GButton)go;
			GObjectHelper.Add(self, this);
			var com = go.asCom;
			if (com != null)
			{
				state = com.GetController("state");
			}
			
		}
		public override void Dispose()
		{
			if(this.IsDisposed)
			{
				return;
			}
			base.Dispose();
			GObjectHelper.Remove(self);
			this.self = null;
			state = null;
		}
	}
}
