/*
 * Wraps the Item_Sweet_Star_1 component of the Slots_SweetBonanza package and exposes its
 * transition t0. The AwakeSystem forwards the GObject given to ComponentFactory.Create into Awake,
 * which binds it, registers the wrapper with GObjectHelper and looks up t0. GetFromPool returns
 * that registered wrapper when one exists, and Dispose unregisters it and drops the references.
 */
using ETModel;
using FairyGUI;

namespace ETHotfix
{
	[ObjectSystem]
	public class FUIItem_Sweet_Star_1AwakeSystem : AwakeSystem<FUIItem_Sweet_Star_1, GObject>
	{
		public override void Awake(FUIItem_Sweet_Star_1 self, GObject go)
		{
			self.Awake(go);
		}
	}

	public sealed class FUIItem_Sweet_Star_1 : FUI
	{
		public const string UIPackageName = "Slots_SweetBonanza@SweetBonanzaGame";
		public const string UIResName = "Item_Sweet_Star_1";
		
		public GComponent self;
		public Transition t0;

		private static GObject CreateGObject()
		{
			return UIPackage.CreateObject(UIPackageName, UIResName);
		}

		private static void CreateGObjectAsync(UIPackage.CreateObjectCallback result)
		{
			UIPackage.CreateObjectAsync(UIPackageName, UIResName, result);
		}

		public static FUIItem_Sweet_Star_1 CreateInstance()
		{
			return ComponentFactory.Create<FUIItem_Sweet_Star_1, GObject>(CreateGObject(), false);
		}

		public static ETTask<FUIItem_Sweet_Star_1> CreateInstanceAsync(Entity domain)
		{
			ETTaskCompletionSource<FUIItem_Sweet_Star_1> tcs = new ETTaskCompletionSource<FUIItem_Sweet_Star_1>();
			CreateGObjectAsync(go => {
				// The task completes only when the package callback runs, with a wrapper built
				// around the object the callback delivers.
				tcs.SetResult(ComponentFactory.Create<FUIItem_Sweet_Star_1, GObject>(go, false));
			});
			return tcs.Task;
		}

		public static FUIItem_Sweet_Star_1 Create(GObject go)
		{
			return ComponentFactory.Create<FUIItem_Sweet_Star_1, GObject>(go, false);
		}

		public static FUIItem_Sweet_Star_1 GetFromPool(GObject go)
		{
			var fui = GObjectHelper.Get<FUIItem_Sweet_Star_1>(go);
			if (fui == null)
			{
				fui = Create(go);
			}

			fui.isFromFGUIPool = true;
			return fui;
		}

		public void Awake(GObject go)
		{
			// With a null object Awake returns before registering, so self and t0 stay null.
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
			GObjectHelper.Add(this.self, this);

			var com = go.asCom;
			if (com != null)
			{
				this.t0 = com.GetTransition("t0");
			}
		}

		public override void Dispose()
		{
			// The IsDisposed check makes a second Dispose call a no-op.
			if (this.IsDisposed)
			{
				return;
			}
			base.Dispose();
			
			GObjectHelper.Remove(this.self);
			this.self = null;
			this.t0 = null;
		}
	}
}
