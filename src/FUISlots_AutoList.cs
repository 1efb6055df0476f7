/*
 * Wraps the "Slots_AutoList" item of the "slots@Slots" package, exposing five buttons, Btn_Auto1
 * to Btn_Auto5. FUISlots_BottomMenu builds one of these over its own "AutoList" child and disposes
 * it along with itself. Awake, reached through the awake system, stores the GObject, registers the
 * wrapper with GObjectHelper and finds each button by name. GetFromPool returns the registered
 * wrapper when one exists. Dispose drops the registration and the button references.
 */
using FairyGUI;
using ETModel;

namespace ETHotfix
{
	[ObjectSystem]
	public class FUISlots_AutoListAwakeSystem : AwakeSystem<FUISlots_AutoList, FairyGUI.GObject>
	{
		public override void Awake(FUISlots_AutoList self, FairyGUI.GObject go)
		{
			self.Awake(go);
		}
	}

	public sealed class FUISlots_AutoList : FUI
	{
		public const string UIPackageName = "slots@Slots";
		public const string UIResName = "Slots_AutoList";

		public FairyGUI.GComponent self;
		public FairyGUI.GButton Btn_Auto5;
		public FairyGUI.GButton Btn_Auto2;
		public FairyGUI.GButton Btn_Auto4;
		public FairyGUI.GButton Btn_Auto3;
		public FairyGUI.GButton Btn_Auto1;

		private static FairyGUI.GObject CreateGObject()
		{
			return FairyGUI.UIPackage.CreateObject(UIPackageName, UIResName);
		}

		private static void CreateGObjectAsync(FairyGUI.UIPackage.CreateObjectCallback result)
		{
			FairyGUI.UIPackage.CreateObjectAsync(UIPackageName, UIResName, result);
		}

		public static FUISlots_AutoList CreateInstance()
		{
			// Synchronous path: the package item is instantiated at once and passed to the factory
			// as its awake argument.
			return ComponentFactory.Create<FUISlots_AutoList, FairyGUI.GObject>(FUISlots_AutoList.CreateGObject());
		}

		public static async ETTask<FUISlots_AutoList> CreateInstanceAsync(Entity domain)
		{
			ETTaskCompletionSource<FUISlots_AutoList> tcs = new ETTaskCompletionSource<FUISlots_AutoList>();
			FUISlots_AutoList.CreateGObjectAsync((go) =>
			{
				tcs.SetResult(ComponentFactory.Create<FUISlots_AutoList, FairyGUI.GObject>(go));
			});
			return await tcs.Task;
		}

		public static FUISlots_AutoList Create(FairyGUI.GObject go)
		{
			return ComponentFactory.Create<FUISlots_AutoList, FairyGUI.GObject>(go);
		}

		public static FUISlots_AutoList GetFromPool(FairyGUI.GObject go)
		{
			FUISlots_AutoList component = GObjectHelper.Get<FUISlots_AutoList>(go);
			if (component == null)
			{
				component = Create(go);
			}

			component.isFromFGUIPool = true;
			return component;
		}

		public void Awake(FairyGUI.GObject go)
		{
			if (go == null)
			{
				return;
			}

			this.GObject = go;
			if (string.IsNullOrWhiteSpace(Name))
			{
				Name = this.Id.ToString();
			}

			this.self = (FairyGUI.GComponent)go;
			// The mapping added here is what GetFromPool's lookup depends on, and Dispose is the
			// only shown place that removes it.
			GObjectHelper.Add(self, this);
			FairyGUI.GComponent com = go.asCom;
			if (com != null)
			{
				// The buttons are fetched by child name, not by position, so the 5, 2, 4, 3, 1
				// order has no effect.
				this.Btn_Auto5 = (FairyGUI.GButton)com.GetChild("Btn_Auto5");
				this.Btn_Auto2 = (FairyGUI.GButton)com.GetChild("Btn_Auto2");
				this.Btn_Auto4 = (FairyGUI.GButton)com.GetChild("Btn_Auto4");
				this.Btn_Auto3 = (FairyGUI.GButton)com.GetChild("Btn_Auto3");
				this.Btn_Auto1 = (FairyGUI.GButton)com.GetChild("Btn_Auto1");
			}
		}

		public override void Dispose()
		{
			if (this.IsDisposed)
				return;

			base.Dispose();

			GObjectHelper.Remove(this.self);
			this.self = null;
			this.Btn_Auto5 = null;
			this.Btn_Auto2 = null;
			this.Btn_Auto4 = null;
			this.Btn_Auto3 = null;
			this.Btn_Auto1 = null;
		}
	}
}
