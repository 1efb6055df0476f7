/*
 * Wraps the SweetBonanzaPool component of the Slots_SweetBonanza package and exposes its
 * controller named state. The AwakeSystem forwards the GObject from ComponentFactory.Create to
 * Awake, which binds and registers this wrapper with GObjectHelper and reads the controller.
 * GetFromPool looks up that registration first, and Dispose removes it.
 */
using ETModel;
using FairyGUI;

namespace ETHotfix
{
	[ObjectSystem]
	public class FUISweetBonanzaPoolAwakeSystem : AwakeSystem<FUISweetBonanzaPool, GObject>
	{
		public override void Awake(FUISweetBonanzaPool self, GObject go)
		{
			self.Awake(go);
		}
	}

	public sealed class FUISweetBonanzaPool : FUI
	{
		public const string UIPackageName = "Slots_SweetBonanza@SweetBonanzaGame";
		public const string UIResName = "SweetBonanzaPool";
		
		public GComponent self;
		/// <summary>
		/// The controller is read by name; this class does not dispose it, it only drops the
		/// reference.
		/// </summary>
		public Controller state;

		private static GObject CreateGObject()
		{
			return UIPackage.CreateObject(UIPackageName, UIResName);
		}

		private static void CreateGObjectAsync(UIPackage.CreateObjectCallback result)
		{
			UIPackage.CreateObjectAsync(UIPackageName, UIResName, result);
		}

		public static FUISweetBonanzaPool CreateInstance()
		{
			return ComponentFactory.Create<FUISweetBonanzaPool, GObject>(CreateGObject(), false);
		}

		public static ETTask<FUISweetBonanzaPool> CreateInstanceAsync(Entity domain)
		{
			ETTaskCompletionSource<FUISweetBonanzaPool> tcs = new ETTaskCompletionSource<FUISweetBonanzaPool>();
			CreateGObjectAsync(go => {
				tcs.SetResult(ComponentFactory.Create<FUISweetBonanzaPool, GObject>(go, false));
			});
			return tcs.Task;
		}

		public static FUISweetBonanzaPool Create(GObject go)
		{
			return ComponentFactory.Create<FUISweetBonanzaPool, GObject>(go, false);
		}

		public static FUISweetBonanzaPool GetFromPool(GObject go)
		{
			// A lookup hit returns the wrapper already bound to go, so one object keeps one
			// wrapper.
			var fui = GObjectHelper.Get<FUISweetBonanzaPool>(go);
			if (fui == null)
			{
				fui = Create(go);
			}

			fui.isFromFGUIPool = true;
			return fui;
		}

		public void Awake(GObject go)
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
			
			this.self = (GComponent) go;
			// Registration maps the root component to this wrapper.
			GObjectHelper.Add(this.self, this);

			var com = go.asCom;
			if (com != null)
			{
				this.state = com.GetController("state");
			}
		}

		public override void Dispose()
		{
			// Repeated Dispose calls stop at the IsDisposed check.
			if (this.IsDisposed)
			{
				return;
			}
			base.Dispose();
			
			GObjectHelper.Remove(this.self);
			this.self = null;
			this.state = null;
		}
	}
}
