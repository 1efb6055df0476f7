/*
 * Wraps the XuYa_Button component of mmjl@MmjlGame, a button with an AutoXuYa_Control controller,
 * three text fields and an autoXuya_effect graph. FUIMmjl_MainBet creates it through Create for
 * its xuYa_Button child and disposes it from its own Dispose. Create goes through
 * ComponentFactory, whose awake system calls Awake to bind the GObject, register it with
 * GObjectHelper and look up the parts by name. Dispose undoes the registration.
 */
using System.Numerics;
using System.Collections.Generic;
using ETModel;
using FairyGUI;
namespace ETHotfix
{
	[ObjectSystem]
	public class FUIXuYa_ButtonAwakeSystem : AwakeSystem<FUIXuYa_Button, GObject>
	{
		public override void Awake(FUIXuYa_Button self, GObject go)
		{
			self.Awake(go);
		}
	}
	public sealed class FUIXuYa_Button: FUI
	{
		public const string UIPackageName = "mmjl@MmjlGame";
		public const string UIResName = "XuYa_Button";
		public GButton self;
		public Controller AutoXuYa_Control;
		public GTextField xuya_text;
		public GTextField autoXuya_tips;
		public GTextField autoXuya_text;
		public GGraph autoXuya_effect;
		private static GObject CreateGObject() { return UIPackage.CreateObject(UIPackageName, UIResName); }
		private static void CreateGObjectAsync(UIPackage.CreateObjectCallback result) { UIPackage.CreateObjectAsync(UIPackageName, UIResName, result); }
		public static FUIXuYa_Button CreateInstance() { return ComponentFactory.Create<FUIXuYa_Button, GObject>(CreateGObject()); }
		public static ETTask<FUIXuYa_Button> CreateInstanceAsync(Entity domain) 
		{
			ETTaskCompletionSource<FUIXuYa_Button> tcs = new ETTaskCompletionSource<FUIXuYa_Button>();
			
			CreateGObjectAsync(go =>
			{
				tcs.SetResult(ComponentFactory.Create<FUIXuYa_Button, GObject>(go));
			});
			
			return tcs.Task;
		}
		public static FUIXuYa_Button Create(GObject go) { return ComponentFactory.Create<FUIXuYa_Button, GObject>(go); }
		public static FUIXuYa_Button GetFromPool(GObject go)
		{
			// Reuses the wrapper registered for go when one exists; otherwise it creates one,
			// which registers itself in Awake.
			FUIXuYa_Button retObj = GObjectHelper.Get<FUIXuYa_Button>(go);
			if (retObj == null) retObj = Create(go);
			retObj.isFromFGUIPool = true;
			return retObj;
		}

		public void Awake(GObject go)
		{
			if (go == null) return;
			GObject = go;
			if (string.IsNullOrWhiteSpace(Name)) Name = this.Id.ToString();
			// The cast to GButton throws for any other object type; a button is still a component,
			// so asCom below works.
			self = (GButton)go;
			GObjectHelper.Add(self, this);
			var com = go.asCom;
			if (com != null)
			{
				AutoXuYa_Control = com.GetController("AutoXuYa_Control");
				xuya_text = (GTextField)com.GetChild("xuya_text");
				autoXuya_tips = (GTextField)com.GetChild("autoXuya_tips");
				autoXuya_text = (GTextField)com.GetChild("autoXuya_text");
				autoXuya_effect = (GGraph)com.GetChild("autoXuya_effect");
			}
		}
		public override void Dispose()
		{
			// Repeated calls return here, so the GObjectHelper entry is removed only once.
			if(IsDisposed) return;
			base.Dispose();
			GObjectHelper.Remove(self);
			self = null;
			AutoXuYa_Control = null;
			xuya_text = null;
			autoXuya_tips = null;
			autoXuya_text = null;
			autoXuya_effect = null;
		}
	}
}
