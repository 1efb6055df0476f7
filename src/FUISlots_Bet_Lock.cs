/*
 * Wraps the "##Slots_Bet_Lock" item of the "slots@Slots" package, exposing a State controller, a
 * Tip text field and a Btn_Upgrade button. FUISlots_BottomMenu wraps its "Bet_Lock" child with
 * this class and owns the resulting instance. The awake system forwards the GObject to Awake,
 * which binds it, registers it with GObjectHelper and resolves the three children. Dispose undoes
 * the registration and clears them.
 */
using FairyGUI;
using ETModel;

namespace ETHotfix
{
	[ObjectSystem]
	public class FUISlots_Bet_LockAwakeSystem : AwakeSystem<FUISlots_Bet_Lock, FairyGUI.GObject>
	{
		public override void Awake(FUISlots_Bet_Lock self, FairyGUI.GObject go)
		{
			self.Awake(go);
		}
	}

	public sealed class FUISlots_Bet_Lock : FUI
	{
		public const string UIPackageName = "slots@Slots";
		public const string UIResName = "##Slots_Bet_Lock";

		public FairyGUI.GComponent self;
		/// <summary>
		/// A controller of the component, not a child object, so Awake fetches it with
		/// GetController rather than GetChild.
		/// </summary>
		public FairyGUI.Controller State;
		public FairyGUI.GTextField Tip;
		public FairyGUI.GButton Btn_Upgrade;

		private static FairyGUI.GObject CreateGObject()
		{
			return FairyGUI.UIPackage.CreateObject(UIPackageName, UIResName);
		}

		private static void CreateGObjectAsync(FairyGUI.UIPackage.CreateObjectCallback result)
		{
			FairyGUI.UIPackage.CreateObjectAsync(UIPackageName, UIResName, result);
		}

		public static FUISlots_Bet_Lock CreateInstance()
		{
			return ComponentFactory.Create<FUISlots_Bet_Lock, FairyGUI.GObject>(FUISlots_Bet_Lock.CreateGObject());
		}

		/// <summary>
		/// The domain argument is not read. The awaited value is whatever component the factory
		/// builds once the package callback fires.
		/// </summary>
		public static async ETTask<FUISlots_Bet_Lock> CreateInstanceAsync(Entity domain)
		{
			ETTaskCompletionSource<FUISlots_Bet_Lock> tcs = new ETTaskCompletionSource<FUISlots_Bet_Lock>();
			FUISlots_Bet_Lock.CreateGObjectAsync((go) =>
			{
				tcs.SetResult(ComponentFactory.Create<FUISlots_Bet_Lock, FairyGUI.GObject>(go));
			});
			return await tcs.Task;
		}

		public static FUISlots_Bet_Lock Create(FairyGUI.GObject go)
		{
			return ComponentFactory.Create<FUISlots_Bet_Lock, FairyGUI.GObject>(go);
		}

		public static FUISlots_Bet_Lock GetFromPool(FairyGUI.GObject go)
		{
			FUISlots_Bet_Lock component = GObjectHelper.Get<FUISlots_Bet_Lock>(go);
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
			// The Id fallback applies only when the name is empty or whitespace; a name set
			// earlier is kept.
			if (string.IsNullOrWhiteSpace(Name))
			{
				Name = this.Id.ToString();
			}

			this.self = (FairyGUI.GComponent)go;
			GObjectHelper.Add(self, this);
			FairyGUI.GComponent com = go.asCom;
			if (com != null)
			{
				// GetController returns null when the component has no controller of that name,
				// leaving State null.
				this.State = com.GetController("State");
				this.Tip = (FairyGUI.GTextField)com.GetChild("Tip");
				this.Btn_Upgrade = (FairyGUI.GButton)com.GetChild("Btn_Upgrade");
			}
		}

		public override void Dispose()
		{
			if (this.IsDisposed)
				return;

			base.Dispose();

			// Called after base.Dispose, so GetFromPool can no longer find this wrapper from its
			// GObject.
			GObjectHelper.Remove(this.self);
			this.self = null;
			this.State = null;
			this.Tip = null;
			this.Btn_Upgrade = null;
		}
	}
}
