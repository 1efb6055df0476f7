/*
 * Wraps the "##SlotsHelpYaFen" item of the "slots@Slots" package, exposing six text children named
 * vip_1 to vip_6. Its awake system passes the GObject to Awake, which stores it, maps it to this
 * wrapper in GObjectHelper and resolves each text field by its child name. The static creators
 * differ only in where the GObject comes from: a fresh synchronous build, a callback build, or an
 * existing object. GetFromPool also marks the result as pool-sourced. Dispose reverses the
 * registration.
 */
using FairyGUI;
using ETModel;

namespace ETHotfix
{
	[ObjectSystem]
	public class FUISlotsHelpYaFenAwakeSystem : AwakeSystem<FUISlotsHelpYaFen, FairyGUI.GObject>
	{
		public override void Awake(FUISlotsHelpYaFen self, FairyGUI.GObject go)
		{
			self.Awake(go);
		}
	}

	public sealed class FUISlotsHelpYaFen : FUI
	{
		public const string UIPackageName = "slots@Slots";
		public const string UIResName = "##SlotsHelpYaFen";

		public FairyGUI.GComponent self;
		/// <summary>
		/// Filled only by Awake, and set back to null by Dispose, like the other five vip fields.
		/// </summary>
		public FairyGUI.GTextField vip_6;
		public FairyGUI.GTextField vip_5;
		public FairyGUI.GTextField vip_4;
		public FairyGUI.GTextField vip_3;
		public FairyGUI.GTextField vip_2;
		public FairyGUI.GTextField vip_1;

		private static FairyGUI.GObject CreateGObject()
		{
			return FairyGUI.UIPackage.CreateObject(UIPackageName, UIResName);
		}

		private static void CreateGObjectAsync(FairyGUI.UIPackage.CreateObjectCallback result)
		{
			FairyGUI.UIPackage.CreateObjectAsync(UIPackageName, UIResName, result);
		}

		public static FUISlotsHelpYaFen CreateInstance()
		{
			return ComponentFactory.Create<FUISlotsHelpYaFen, FairyGUI.GObject>(FUISlotsHelpYaFen.CreateGObject());
		}

		public static async ETTask<FUISlotsHelpYaFen> CreateInstanceAsync(Entity domain)
		{
			ETTaskCompletionSource<FUISlotsHelpYaFen> tcs = new ETTaskCompletionSource<FUISlotsHelpYaFen>();
			FUISlotsHelpYaFen.CreateGObjectAsync((go) =>
			{
				tcs.SetResult(ComponentFactory.Create<FUISlotsHelpYaFen, FairyGUI.GObject>(go));
			});
			return await tcs.Task;
		}

		public static FUISlotsHelpYaFen Create(FairyGUI.GObject go)
		{
			return ComponentFactory.Create<FUISlotsHelpYaFen, FairyGUI.GObject>(go);
		}

		public static FUISlotsHelpYaFen GetFromPool(FairyGUI.GObject go)
		{
			FUISlotsHelpYaFen component = GObjectHelper.Get<FUISlotsHelpYaFen>(go);
			if (component == null)
			{
				component = Create(go);
			}

			// The pool flag is set on both paths, whether the wrapper was reused or newly created.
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
			GObjectHelper.Add(self, this);
			FairyGUI.GComponent com = go.asCom;
			if (com != null)
			{
				// Lookups go by name, so the order of these lines does not matter. A name the
				// component lacks makes GetChild return null, and that one field stays null.
				this.vip_6 = (FairyGUI.GTextField)com.GetChild("vip_6");
				this.vip_5 = (FairyGUI.GTextField)com.GetChild("vip_5");
				this.vip_4 = (FairyGUI.GTextField)com.GetChild("vip_4");
				this.vip_3 = (FairyGUI.GTextField)com.GetChild("vip_3");
				this.vip_2 = (FairyGUI.GTextField)com.GetChild("vip_2");
				this.vip_1 = (FairyGUI.GTextField)com.GetChild("vip_1");
			}
		}

		public override void Dispose()
		{
			if (this.IsDisposed)
				return;

			// The base class tears down first; the GObjectHelper entry and the field references
			// are cleared after it.
			base.Dispose();

			GObjectHelper.Remove(this.self);
			this.self = null;
			this.vip_6 = null;
			this.vip_5 = null;
			this.vip_4 = null;
			this.vip_3 = null;
			this.vip_2 = null;
			this.vip_1 = null;
		}
	}
}
