/*
 * Wraps the "Slots_GamePlayBack" item of the "slots@Slots" package. It exposes a block graph, the
 * SeeAgain group and its button, a name text field, a close button, a Play_REC transition and a
 * nested FUIBtn_Icon wrapper for the player icon. Awake, reached through the awake system, binds
 * the GObject, registers the wrapper in GObjectHelper and resolves the children by name. It builds
 * PlayerIcon through FUIBtn_Icon.Create, so this panel owns that wrapper. Dispose disposes the
 * base, removes the registration, disposes PlayerIcon and nulls the fields.
 */
using FairyGUI;
using ETModel;

namespace ETHotfix
{
	[ObjectSystem]
	public class FUISlots_GamePlayBackAwakeSystem : AwakeSystem<FUISlots_GamePlayBack, FairyGUI.GObject>
	{
		public override void Awake(FUISlots_GamePlayBack self, FairyGUI.GObject go)
		{
			self.Awake(go);
		}
	}

	public sealed class FUISlots_GamePlayBack : FUI
	{
		public const string UIPackageName = "slots@Slots";
		public const string UIResName = "Slots_GamePlayBack";

		public FairyGUI.GComponent self;
		public FairyGUI.GGraph block;
		public FairyGUI.GButton Btn_SeeAgain;
		public FairyGUI.GGroup SeeAgain;
		public FairyGUI.GTextField PlayeName;
		/// <summary>
		/// The only nested FUI wrapper here; every other field is a plain FairyGUI object.
		/// </summary>
		public FUIBtn_Icon PlayerIcon;
		public FairyGUI.GButton closeButton;
		public FairyGUI.Transition Play_REC;

		private static FairyGUI.GObject CreateGObject()
		{
			return FairyGUI.UIPackage.CreateObject(UIPackageName, UIResName);
		}

		private static void CreateGObjectAsync(FairyGUI.UIPackage.CreateObjectCallback result)
		{
			FairyGUI.UIPackage.CreateObjectAsync(UIPackageName, UIResName, result);
		}

		public static FUISlots_GamePlayBack CreateInstance()
		{
			return ComponentFactory.Create<FUISlots_GamePlayBack, FairyGUI.GObject>(FUISlots_GamePlayBack.CreateGObject());
		}

		public static async ETTask<FUISlots_GamePlayBack> CreateInstanceAsync(Entity domain)
		{
			ETTaskCompletionSource<FUISlots_GamePlayBack> tcs = new ETTaskCompletionSource<FUISlots_GamePlayBack>();
			FUISlots_GamePlayBack.CreateGObjectAsync((go) =>
			{
				tcs.SetResult(ComponentFactory.Create<FUISlots_GamePlayBack, FairyGUI.GObject>(go));
			});
			return await tcs.Task;
		}

		/// <summary>
		/// Wraps an existing GObject, such as a child of another panel, rather than instantiating
		/// the package item again.
		/// </summary>
		public static FUISlots_GamePlayBack Create(FairyGUI.GObject go)
		{
			return ComponentFactory.Create<FUISlots_GamePlayBack, FairyGUI.GObject>(go);
		}

		public static FUISlots_GamePlayBack GetFromPool(FairyGUI.GObject go)
		{
			FUISlots_GamePlayBack component = GObjectHelper.Get<FUISlots_GamePlayBack>(go);
			if (component == null)
			{
				component = Create(go);
			}

			// Set after the lookup, so an existing wrapper found in the registry is marked as
			// pool-sourced too.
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
				// For example, a blank name on an entity with Id 42 becomes "42".
				Name = this.Id.ToString();
			}

			this.self = (FairyGUI.GComponent)go;
			GObjectHelper.Add(self, this);
			FairyGUI.GComponent com = go.asCom;
			if (com != null)
			{
				this.block = (FairyGUI.GGraph)com.GetChild("block");
				this.Btn_SeeAgain = (FairyGUI.GButton)com.GetChild("Btn_SeeAgain");
				this.SeeAgain = (FairyGUI.GGroup)com.GetChild("SeeAgain");
				this.PlayeName = (FairyGUI.GTextField)com.GetChild("PlayeName");
				// The icon child is wrapped by its own type's factory, which registers it
				// separately under that child object.
				this.PlayerIcon = FUIBtn_Icon.Create(com.GetChild("PlayerIcon"));
				this.closeButton = (FairyGUI.GButton)com.GetChild("closeButton");
				this.Play_REC = com.GetTransition("Play_REC");
			}
		}

		public override void Dispose()
		{
			if (this.IsDisposed)
				return;

			base.Dispose();

			GObjectHelper.Remove(this.self);
			this.self = null;
			this.block = null;
			this.Btn_SeeAgain = null;
			this.SeeAgain = null;
			this.PlayeName = null;
			// Only PlayerIcon needs an explicit Dispose before being nulled; dropping the other
			// fields is enough for them.
			this.PlayerIcon.Dispose();
			this.PlayerIcon = null;
			this.closeButton = null;
			this.Play_REC = null;
		}
	}
}
