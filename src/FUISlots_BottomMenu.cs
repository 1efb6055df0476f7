/*
 * Wraps the "##Slots_BottomMenu" item of the "slots@Slots" package, exposing its controllers, text
 * fields, spine loaders, buttons, group and two transitions. Several children are themselves FUI
 * wrappers; Awake builds each one through that type's Create over the named child, so this menu
 * owns them. Dispose first disposes the base, then removes the GObjectHelper registration,
 * disposes every nested wrapper and nulls all the fields. Creation and pool lookup follow the same
 * pattern as the other generated panels: a synchronous build, a callback build, or wrapping an
 * existing object.
 */
using System.Threading.Tasks;
using FairyGUI;
using ETModel;

namespace ETHotfix
{
	[ObjectSystem]
	public class FUISlots_BottomMenuAwakeSystem : AwakeSystem<FUISlots_BottomMenu, FairyGUI.GObject>
	{
		public override void Awake(FUISlots_BottomMenu self, FairyGUI.GObject go)
		{
			self.Awake(go);
		}
	}

	public sealed class FUISlots_BottomMenu : FUI
	{
		public const string UIPackageName = "slots@Slots";
		public const string UIResName = "##Slots_BottomMenu";

		public FairyGUI.GComponent self;
		public FairyGUI.Controller BeginButtonControl;
		public FairyGUI.Controller Auto;
		public FairyGUI.GLoader3D spine_anim;
		public FairyGUI.GTextField YaFenText;
		public FairyGUI.GImage winTip;
		public FairyGUI.GTextField WinText;
		/// <summary>
		/// A nested wrapper that Awake creates from the "Bet_Lock" child. Unlike plain FairyGUI
		/// fields, it must be disposed explicitly, which Dispose does.
		/// </summary>
		public FUISlots_Bet_Lock Bet_Lock;
		public FairyGUI.GButton Btn_Add;
		public FairyGUI.GButton Btn_Reduce;
		public FairyGUI.GTextField TipText;
		public FairyGUI.GLoader3D Idel_Spine;
		public FairyGUI.GButton Btn_Help;
		public FUIBtn_MaxYaFen Btn_MaxYaFen;
		public FUIBtn_Slots_Fast Btn_fast;
		public FUIBtn_Slots_Fast Btn_fast_lock;
		public FairyGUI.GButton Btn_zhezhao;
		public FUISlots_AutoList AutoList;
		public FUIBtn_Slots_AutoStart Btn_AutoStart;
		public FairyGUI.GButton begin;
		public FUIFreeGameTitle FreeGame;
		public FairyGUI.GButton Btn_Stop;
		public FUINovice_Halo spine_halo;
		public FUINovice_Hand spine_hand;
		public FUINovice_Content spine_content;
		public FairyGUI.GGroup Novice_Spine;
		/// <summary>
		/// AutoOpen and AutoShut are transitions of this component, found by name rather than as
		/// children.
		/// </summary>
		public FairyGUI.Transition AutoOpen;
		public FairyGUI.Transition AutoShut;

		private static FairyGUI.GObject CreateGObject()
		{
			return FairyGUI.UIPackage.CreateObject(UIPackageName, UIResName);
		}

		private static void CreateGObjectAsync(FairyGUI.UIPackage.CreateObjectCallback result)
		{
			FairyGUI.UIPackage.CreateObjectAsync(UIPackageName, UIResName, result);
		}

		public static FUISlots_BottomMenu CreateInstance()
		{
			return ComponentFactory.Create<FUISlots_BottomMenu, FairyGUI.GObject>(FUISlots_BottomMenu.CreateGObject());
		}

		/// <summary>
		/// The callback sets the result exactly once per build, so each await yields one freshly
		/// created menu.
		/// </summary>
		public static async ETTask<FUISlots_BottomMenu> CreateInstanceAsync(Entity domain)
		{
			ETTaskCompletionSource<FUISlots_BottomMenu> tcs = new ETTaskCompletionSource<FUISlots_BottomMenu>();
			FUISlots_BottomMenu.CreateGObjectAsync((go) =>
			{
				tcs.SetResult(ComponentFactory.Create<FUISlots_BottomMenu, FairyGUI.GObject>(go));
			});
			return await tcs.Task;
		}

		public static FUISlots_BottomMenu Create(FairyGUI.GObject go)
		{
			return ComponentFactory.Create<FUISlots_BottomMenu, FairyGUI.GObject>(go);
		}

		public static FUISlots_BottomMenu GetFromPool(FairyGUI.GObject go)
		{
			FUISlots_BottomMenu component = GObjectHelper.Get<FUISlots_BottomMenu>(go);
			if (component == null)
			{
				component = Create(go);
			}

			// Marks the menu as taken from the FairyGUI pool, whether it was found in the registry
			// or created just now.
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
			// Registering before the children are resolved means the menu is already findable
			// through GObjectHelper while its nested wrappers are being built.
			GObjectHelper.Add(self, this);
			FairyGUI.GComponent com = go.asCom;
			if (com != null)
			{
				// Controllers are fetched with GetController; the remaining lines mix plain casts
				// for FairyGUI types with Create calls for the generated wrappers.
				this.BeginButtonControl = com.GetController("BeginButtonControl");
				this.Auto = com.GetController("Auto");
				this.spine_anim = (FairyGUI.GLoader3D)com.GetChild("spine_anim");
				this.YaFenText = (FairyGUI.GTextField)com.GetChild("YaFenText");
				this.winTip = (FairyGUI.GImage)com.GetChild("winTip");
				this.WinText = (FairyGUI.GTextField)com.GetChild("WinText");
				// Create passes the named child to the nested type's factory. That child's Awake
				// then registers it under its own GObject, separate from this menu's entry.
				this.Bet_Lock = FUISlots_Bet_Lock.Create(com.GetChild("Bet_Lock"));
				this.Btn_Add = (FairyGUI.GButton)com.GetChild("Btn_Add");
				this.Btn_Reduce = (FairyGUI.GButton)com.GetChild("Btn_Reduce");
				this.TipText = (FairyGUI.GTextField)com.GetChild("TipText");
				this.Idel_Spine = (FairyGUI.GLoader3D)com.GetChild("Idel_Spine");
				this.Btn_Help = (FairyGUI.GButton)com.GetChild("Btn_Help");
				// Btn_fast and Btn_fast_lock share the FUIBtn_Slots_Fast type but wrap two
				// different children, so they are two independent instances.
				this.Btn_MaxYaFen = FUIBtn_MaxYaFen.Create(com.GetChild("Btn_MaxYaFen"));
				this.Btn_fast = FUIBtn_Slots_Fast.Create(com.GetChild("Btn_fast"));
				this.Btn_fast_lock = FUIBtn_Slots_Fast.Create(com.GetChild("Btn_fast_lock"));
				this.Btn_zhezhao = (FairyGUI.GButton)com.GetChild("Btn_zhezhao");
				this.AutoList = FUISlots_AutoList.Create(com.GetChild("AutoList"));
				this.Btn_AutoStart = FUIBtn_Slots_AutoStart.Create(com.GetChild("Btn_AutoStart"));
				this.begin = (FairyGUI.GButton)com.GetChild("begin");
				this.FreeGame = FUIFreeGameTitle.Create(com.GetChild("FreeGame"));
				this.Btn_Stop = (FairyGUI.GButton)com.GetChild("Btn_Stop");
				// The three novice spine wrappers each wrap their own child, while Novice_Spine
				// below is a plain group fetched by name.
				this.spine_halo = FUINovice_Halo.Create(com.GetChild("spine_halo"));
				this.spine_hand = FUINovice_Hand.Create(com.GetChild("spine_hand"));
				this.spine_content = FUINovice_Content.Create(com.GetChild("spine_content"));
				this.Novice_Spine = (FairyGUI.GGroup)com.GetChild("Novice_Spine");
				this.AutoOpen = com.GetTransition("AutoOpen");
				this.AutoShut = com.GetTransition("AutoShut");
			}
		}

		public override void Dispose()
		{
			if (this.IsDisposed)
				return;

			base.Dispose();

			GObjectHelper.Remove(this.self);
			this.self = null;
			this.BeginButtonControl = null;
			this.Auto = null;
			this.spine_anim = null;
			this.YaFenText = null;
			this.winTip = null;
			this.WinText = null;
			// Nested wrappers are disposed before their fields are nulled, so each one releases
			// its own GObjectHelper entry. Plain FairyGUI references are only dropped.
			this.Bet_Lock.Dispose();
			this.Bet_Lock = null;
			this.Btn_Add = null;
			this.Btn_Reduce = null;
			this.TipText = null;
			this.Idel_Spine = null;
			this.Btn_Help = null;
			this.Btn_MaxYaFen.Dispose();
			this.Btn_MaxYaFen = null;
			this.Btn_fast.Dispose();
			this.Btn_fast = null;
			this.Btn_fast_lock.Dispose();
			this.Btn_fast_lock = null;
			this.Btn_zhezhao = null;
			this.AutoList.Dispose();
			this.AutoList = null;
			this.Btn_AutoStart.Dispose();
			this.Btn_AutoStart = null;
			this.begin = null;
			this.FreeGame.Dispose();
			this.FreeGame = null;
			this.Btn_Stop = null;
			this.spine_halo.Dispose();
			this.spine_halo = null;
			// spine_hand is an FUINovice_Hand, so this call runs that class's Dispose, which
			// removes its registration and clears its t2 reference.
			this.spine_hand.Dispose();
			this.spine_hand = null;
			this.spine_content.Dispose();
			this.spine_content = null;
			this.Novice_Spine = null;
			this.AutoOpen = null;
			this.AutoShut = null;
		}
	}
}
