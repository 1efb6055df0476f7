/*
 * Wraps the "##Slots_DropGoods" item of the "slots@Slots" package, exposing three graph children
 * named StartPos, FinalPos and GoldFlyPos, plus a transition t0. The awake system sends the
 * GObject to Awake, which binds it, registers the wrapper with GObjectHelper and resolves the
 * graphs by name and t0 by transition name. Callers get an instance from CreateInstance,
 * CreateInstanceAsync, Create or GetFromPool. Dispose reverses Awake's registration and clears
 * every reference.
 */
using FairyGUI;
using ETModel;

namespace ETHotfix
{
	[ObjectSystem]
	public class FUISlots_DropGoodsAwakeSystem : AwakeSystem<FUISlots_DropGoods, FairyGUI.GObject>
	{
		public override void Awake(FUISlots_DropGoods self, FairyGUI.GObject go)
		{
			self.Awake(go);
		}
	}

	public sealed class FUISlots_DropGoods : FUI
	{
		public const string UIPackageName = "slots@Slots";
		public const string UIResName = "##Slots_DropGoods";

		public FairyGUI.GComponent self;
		public FairyGUI.GGraph StartPos;
		public FairyGUI.GGraph FinalPos;
		public FairyGUI.GGraph GoldFlyPos;
		/// <summary>
		/// Fetched with GetTransition, so it belongs to this component itself rather than to one of
		/// the graphs.
		/// </summary>
		public FairyGUI.Transition t0;

		private static FairyGUI.GObject CreateGObject()
		{
			return FairyGUI.UIPackage.CreateObject(UIPackageName, UIResName);
		}

		private static void CreateGObjectAsync(FairyGUI.UIPackage.CreateObjectCallback result)
		{
			FairyGUI.UIPackage.CreateObjectAsync(UIPackageName, UIResName, result);
		}

		public static FUISlots_DropGoods CreateInstance()
		{
			return ComponentFactory.Create<FUISlots_DropGoods, FairyGUI.GObject>(FUISlots_DropGoods.CreateGObject());
		}

		public static async ETTask<FUISlots_DropGoods> CreateInstanceAsync(Entity domain)
		{
			ETTaskCompletionSource<FUISlots_DropGoods> tcs = new ETTaskCompletionSource<FUISlots_DropGoods>();
			// The factory call runs inside the package callback, so the component does not exist
			// until FairyGUI finishes the build.
			FUISlots_DropGoods.CreateGObjectAsync((go) =>
			{
				tcs.SetResult(ComponentFactory.Create<FUISlots_DropGoods, FairyGUI.GObject>(go));
			});
			return await tcs.Task;
		}

		public static FUISlots_DropGoods Create(FairyGUI.GObject go)
		{
			return ComponentFactory.Create<FUISlots_DropGoods, FairyGUI.GObject>(go);
		}

		public static FUISlots_DropGoods GetFromPool(FairyGUI.GObject go)
		{
			// The lookup key is the GObject itself: the same object passed twice returns the same
			// wrapper.
			FUISlots_DropGoods component = GObjectHelper.Get<FUISlots_DropGoods>(go);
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

			// The GObject is kept twice, in the base GObject property and here as a GComponent;
			// only self is used as the registry key.
			this.self = (FairyGUI.GComponent)go;
			GObjectHelper.Add(self, this);
			FairyGUI.GComponent com = go.asCom;
			if (com != null)
			{
				// GGraph children are cast directly. A missing name leaves its field null instead
				// of failing.
				this.StartPos = (FairyGUI.GGraph)com.GetChild("StartPos");
				this.FinalPos = (FairyGUI.GGraph)com.GetChild("FinalPos");
				this.GoldFlyPos = (FairyGUI.GGraph)com.GetChild("GoldFlyPos");
				this.t0 = com.GetTransition("t0");
			}
		}

		public override void Dispose()
		{
			if (this.IsDisposed)
				return;

			base.Dispose();

			// The registry entry is removed by self, the same key Awake added it under.
			GObjectHelper.Remove(this.self);
			this.self = null;
			this.StartPos = null;
			this.FinalPos = null;
			this.GoldFlyPos = null;
			this.t0 = null;
		}
	}
}
