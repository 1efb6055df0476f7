/*
 * Wraps the FairyGUI components of one UI package in typed classes, each holding references to the
 * named children, controllers and transitions of one component resource. An instance comes from
 * the factory with a GObject in one of three ways: built synchronously from the package, built
 * asynchronously with a callback that completes an ETTask, or wrapped around an existing GObject.
 * Awake then registers the wrapper with GObjectHelper under its GComponent and binds the children
 * by string name, creating nested wrappers through their own Create. Dispose reverses this, and
 * each AwakeSystem class passes the framework's GObject-argument awake call on to the instance
 * Awake.
 */
using System.Threading.Tasks;
using ETModel;
using FairyGUI;

namespace ETHotfix
{
	/// <summary>
	/// Root screen wrapper. Most of its fields are nested wrappers that it owns and disposes. The
	/// rest are plain FairyGUI references that it only nulls on Dispose.
	/// </summary>
	public sealed class FUIZeusMain : FUI
	{
		/// <summary>
		/// Package and resource pair used by both CreateGObject variants. All classes here share
		/// this package name, so only UIResName tells them apart.
		/// </summary>
		public const string UIPackageName = "Slots_Zeus@ZeusGame";
		public const string UIResName = "ZeusMain";

		/// <summary>
		/// The same object as GObject, typed as GComponent. It is the key for GObjectHelper.Add in
		/// Awake and GObjectHelper.Remove in Dispose.
		/// </summary>
		public FairyGUI.GComponent self;
		public FairyGUI.Controller State;
		/// <summary>
		/// Each field typed as another wrapper is created from the child of the same name in Awake,
		/// and it must be disposed in Dispose along with this one.
		/// </summary>
		public FUIZeus_Bg Bg;
		public FUIZeus_Free_Info FreeInfo;
		public FUISlots_Left_Menu Left_Menu;
		public FUIZeus_Scroll MainScroll;
		public FUIZeus_Bottom Bottom;
		public FUIZeus_TopInfo Top;
		public FUIZeus_Win MainWin;
		/// <summary>
		/// A plain group reference, so Dispose nulls it instead of disposing it.
		/// </summary>
		public FairyGUI.GGroup Main_Group;
		public FUIZeus_Record Record;
		public FUIZeus_Character Character;
		public FUIRoom_ID RoomInfo;
		public FUIInGameTool Menu;
		public FUIGoldAndShop GoldAndShop;
		public FUISlots_BottomMenu Slots_BottomMenu;
		public FUISlots_DropGoods DropGoods;
		public FUIZeusLightningPool LightningPool;
		public FairyGUI.GLoader3D Transfer_Spine;
		public FairyGUI.Transition shake;

		/// <summary>
		/// Builds a fresh GObject from the package on each call. Nothing is shared between calls.
		/// </summary>
		private static GObject CreateGObject()
		{
			return UIPackage.CreateObject(UIPackageName, UIResName);
		}

		/// <summary>
		/// Hands the callback to FairyGUI, which invokes it once the object has been built.
		/// </summary>
		private static void CreateGObjectAsync(UIPackage.CreateObjectCallback result)
		{
			UIPackage.CreateObjectAsync(UIPackageName, UIResName, result);
		}

		/// <summary>
		/// The synchronous path: builds the GObject and wraps it in one call, so Awake has already
		/// bound the fields when this returns.
		/// </summary>
		public static FUIZeusMain CreateInstance()
		{
			return ComponentFactory.Create<FUIZeusMain, GObject>(FUIZeusMain.CreateGObject());
		}

		/// <summary>
		/// Bridges the FairyGUI callback to an ETTask. The returned task stays pending until
		/// CreateObjectAsync fires the callback, and only then does the factory build the wrapper.
		/// </summary>
		public static ETTask<FUIZeusMain> CreateInstanceAsync(Entity domain)
		{
			var tcs = new ETTaskCompletionSource<FUIZeusMain>();
			CreateGObjectAsync((go) =>
			{
				// The factory call runs inside the callback, so binding happens on whatever thread
				// or frame FairyGUI uses for the callback.
				tcs.SetResult(ComponentFactory.Create<FUIZeusMain, GObject>(go));
			});
			return tcs.Task;
		}

		/// <summary>
		/// Wraps a GObject that already exists, for example a child of a parent component, without
		/// touching the package.
		/// </summary>
		public static FUIZeusMain Create(GObject go)
		{
			return ComponentFactory.Create<FUIZeusMain, GObject>(go);
		}
		
		/// <summary>
		/// Reuses the wrapper that GObjectHelper returns for go, because Awake registers every
		/// wrapper there. When there is none, it builds a new one through Create.
		/// </summary>
		public static FUIZeusMain GetFromPool(GObject go)
		{
			var ret = GObjectHelper.Get<FUIZeusMain>(go);
			// No wrapper is registered for go yet, so a new one is made, and its Awake registers
			// it for later lookups.
			if (ret == null)
			{
				ret = FUIZeusMain.Create(go);
			}
			// The flag is set on both branches, so every instance returned from this method is
			// marked.
			ret.isFromFGUIPool = true;
			return ret;
		}

		/// <summary>
		/// Binds this wrapper to go. A maintainer who renames a child, controller or transition in
		/// the package must also change the matching string here, because every lookup is by name.
		/// </summary>
		public void Awake(FairyGUI.GObject go)
		{
			// With a null go, nothing is assigned or registered, so every field stays null.
			if(go == null)
			{
				return;
			}

			GObject = go;

			// Falls back to the entity Id as text when no usable name is set. For example, an
			// empty or all-space Name with Id 42 becomes "42".
			if (string.IsNullOrWhiteSpace(Name))
			{
				Name = this.Id.ToString();
			}

			// The direct cast throws if go is not a GComponent, which stops Awake before
			// registration.
			self = (FairyGUI.GComponent)go;
			// Registration happens before the children are bound, so the wrapper is already
			// findable by GetFromPool while the nested Create calls run.
			GObjectHelper.Add(self, this);

			FairyGUI.GComponent comApi = ((GComponent)go).asCom;
			if(comApi != null)
			{
				// GetController looks the controller up by exact name. A missing name gives null
				// rather than an exception.
				this.State = comApi.GetController("State");
				// Each nested Create builds a separate wrapper whose own Awake registers the child
				// GObject, so parent and children hold separate GObjectHelper entries.
				this.Bg = FUIZeus_Bg.Create(comApi.GetChild("Bg"));
				this.FreeInfo = FUIZeus_Free_Info.Create(comApi.GetChild("FreeInfo"));
				this.Left_Menu = FUISlots_Left_Menu.Create(comApi.GetChild("Left_Menu"));
				this.MainScroll = FUIZeus_Scroll.Create(comApi.GetChild("MainScroll"));
				this.Bottom = FUIZeus_Bottom.Create(comApi.GetChild("Bottom"));
				this.Top = FUIZeus_TopInfo.Create(comApi.GetChild("Top"));
				this.MainWin = FUIZeus_Win.Create(comApi.GetChild("MainWin"));
				// Plain children are cast directly. A child of a different type makes the cast
				// throw, while a missing child stays null.
				this.Main_Group = (FairyGUI.GGroup)comApi.GetChild("Main_Group");
				this.Record = FUIZeus_Record.Create(comApi.GetChild("Record"));
				this.Character = FUIZeus_Character.Create(comApi.GetChild("Character"));
				this.RoomInfo = FUIRoom_ID.Create(comApi.GetChild("RoomInfo"));
				this.Menu = FUIInGameTool.Create(comApi.GetChild("Menu"));
				this.GoldAndShop = FUIGoldAndShop.Create(comApi.GetChild("GoldAndShop"));
				this.Slots_BottomMenu = FUISlots_BottomMenu.Create(comApi.GetChild("Slots_BottomMenu"));
				this.DropGoods = FUISlots_DropGoods.Create(comApi.GetChild("DropGoods"));
				this.LightningPool = FUIZeusLightningPool.Create(comApi.GetChild("LightningPool"));
				this.Transfer_Spine = (FairyGUI.GLoader3D)comApi.GetChild("Transfer_Spine");
				// Transitions are looked up by name, like the controller above.
				this.shake = comApi.GetTransition("shake");
			}
		}
		
		/// <summary>
		/// Tears the wrapper down in a fixed order: base disposal, unregistration, then the fields.
		/// </summary>
		public override void Dispose()
		{
			// Returns early when already disposed, so a second call cannot dispose the nested
			// wrappers twice.
			if(this.IsDisposed)
			{
				return;
			}

			// Base disposal runs first. The GObjectHelper entry and the field references are
			// cleared after it.
			base.Dispose();

			// Removes the registration so that GetFromPool for the same GObject no longer returns
			// this disposed wrapper.
			GObjectHelper.Remove(self);
			self = null;
			State = null;
			// Nested wrappers are disposed with the parent, and each removes its own GObjectHelper
			// entry. This list must match the Create calls in Awake.
			Bg.Dispose();
			Bg = null;
			FreeInfo.Dispose();
			FreeInfo = null;
			Left_Menu.Dispose();
			Left_Menu = null;
			MainScroll.Dispose();
			MainScroll = null;
			Bottom.Dispose();
			Bottom = null;
			Top.Dispose();
			Top = null;
			MainWin.Dispose();
			MainWin = null;
			// Main_Group, Transfer_Spine and shake are plain references, so they are only nulled.
			Main_Group = null;
			Record.Dispose();
			Record = null;
			Character.Dispose();
			Character = null;
			RoomInfo.Dispose();
			RoomInfo = null;
			Menu.Dispose();
			Menu = null;
			GoldAndShop.Dispose();
			GoldAndShop = null;
			Slots_BottomMenu.Dispose();
			Slots_BottomMenu = null;
			DropGoods.Dispose();
			DropGoods = null;
			LightningPool.Dispose();
			LightningPool = null;
			Transfer_Spine = null;
			shake = null;
		}
	}

	/// <summary>
	/// Passes the framework awake with a GObject argument on to the instance Awake, which does the
	/// binding.
	/// </summary>
	[ObjectSystem]
	public class FUIZeus_BgAwakeSystem : AwakeSystem<FUIZeus_Bg, GObject>
	{
		public override void Awake(FUIZeus_Bg self, GObject go)
		{
			self.Awake(go);
		}
	}

	/// <summary>
	/// Background component wrapper. Its only binding is the "State" controller.
	/// </summary>
	public sealed class FUIZeus_Bg : FUI
	{
		/// <summary>
		/// Shares the package name of the main wrapper and differs only in its resource name.
		/// </summary>
		public const string UIPackageName = "Slots_Zeus@ZeusGame";
		public const string UIResName = "Zeus_Bg";

		public FairyGUI.GComponent self;
		public FairyGUI.Controller State;

		private static GObject CreateGObject()
		{
			return UIPackage.CreateObject(UIPackageName, UIResName);
		}

		private static void CreateGObjectAsync(UIPackage.CreateObjectCallback result)
		{
			UIPackage.CreateObjectAsync(UIPackageName, UIResName, result);
		}

		public static FUIZeus_Bg CreateInstance()
		{
			return ComponentFactory.Create<FUIZeus_Bg, GObject>(FUIZeus_Bg.CreateGObject());
		}

		public static ETTask<FUIZeus_Bg> CreateInstanceAsync(Entity domain)
		{
			var tcs = new ETTaskCompletionSource<FUIZeus_Bg>();
			CreateGObjectAsync((go) =>
			{
				tcs.SetResult(ComponentFactory.Create<FUIZeus_Bg, GObject>(go));
			});
			return tcs.Task;
		}

		public static FUIZeus_Bg Create(GObject go)
		{
			return ComponentFactory.Create<FUIZeus_Bg, GObject>(go);
		}
		
		public static FUIZeus_Bg GetFromPool(GObject go)
		{
			var ret = GObjectHelper.Get<FUIZeus_Bg>(go);
			if (ret == null)
			{
				ret = FUIZeus_Bg.Create(go);
			}
			ret.isFromFGUIPool = true;
			return ret;
		}

		public void Awake(FairyGUI.GObject go)
		{
			if(go == null)
			{
				return;
			}

			GObject = go;

			if (string.IsNullOrWhiteSpace(Name))
			{
				Name = this.Id.ToString();
			}

			self = (FairyGUI.GComponent)go;
			GObjectHelper.Add(self, this);

			FairyGUI.GComponent comApi = ((GComponent)go).asCom;
			if(comApi != null)
			{
				// Bg has no other children, so this single lookup is the whole binding step.
				this.State = comApi.GetController("State");
			}
		}
		
		/// <summary>
		/// The same order as the main wrapper applies here. With no nested wrappers, only the
		/// registration and the two references are cleared.
		/// </summary>
		public override void Dispose()
		{
			if(this.IsDisposed)
			{
				return;
			}

			base.Dispose();

			GObjectHelper.Remove(self);
			self = null;
			State = null;
		}
	}

	/// <summary>
	/// Routes the GObject awake call for the big-win wrapper to its Awake.
	/// </summary>
	[ObjectSystem]
	public class FUIZeus_BigWinAwakeSystem : AwakeSystem<FUIZeus_BigWin, GObject>
	{
		public override void Awake(FUIZeus_BigWin self, GObject go)
		{
			self.Awake(go);
		}
	}

	/// <summary>
	/// Big-win wrapper holding a controller, three graph layers, a 3D loader, a text field, one
	/// nested skip-button wrapper and four transitions.
	/// </summary>
	public sealed class FUIZeus_BigWin : FUI
	{
		public const string UIPackageName = "Slots_Zeus@ZeusGame";
		public const string UIResName = "Zeus_BigWin";

		public FairyGUI.GComponent self;
		/// <summary>
		/// The controller field is lowercase "state", unlike "State" in the main and Bg wrappers.
		/// The lookup string must match the package exactly.
		/// </summary>
		public FairyGUI.Controller state;
		public FairyGUI.GGraph bigWin_lower;
		public FairyGUI.GGraph bigWin_mid;
		public FairyGUI.GGraph bigWin_high;
		public FairyGUI.GLoader3D Spine;
		public FairyGUI.GTextField WinText;
		public FUIBtn_SkipWin Btn_SkipWin;
		public FairyGUI.Transition show;
		public FairyGUI.Transition loop_text;
		public FairyGUI.Transition loop_title;
		public FairyGUI.Transition exit;

		private static GObject CreateGObject()
		{
			return UIPackage.CreateObject(UIPackageName, UIResName);
		}

		private static void CreateGObjectAsync(UIPackage.CreateObjectCallback result)
		{
			UIPackage.CreateObjectAsync(UIPackageName, UIResName, result);
		}

		public static FUIZeus_BigWin CreateInstance()
		{
			return ComponentFactory.Create<FUIZeus_BigWin, GObject>(FUIZeus_BigWin.CreateGObject());
		}

		public static ETTask<FUIZeus_BigWin> CreateInstanceAsync(Entity domain)
		{
			var tcs = new ETTaskCompletionSource<FUIZeus_BigWin>();
			CreateGObjectAsync((go) =>
			{
				tcs.SetResult(ComponentFactory.Create<FUIZeus_BigWin, GObject>(go));
			});
			return tcs.Task;
		}

		public static FUIZeus_BigWin Create(GObject go)
		{
			return ComponentFactory.Create<FUIZeus_BigWin, GObject>(go);
		}
		
		public static FUIZeus_BigWin GetFromPool(GObject go)
		{
			var ret = GObjectHelper.Get<FUIZeus_BigWin>(go);
			if (ret == null)
			{
				ret = FUIZeus_BigWin.Create(go);
			}
			ret.isFromFGUIPool = true;
			return ret;
		}

		public void Awake(FairyGUI.GObject go)
		{
			if(go == null)
			{
				return;
			}

			GObject = go;

			if (string.IsNullOrWhiteSpace(Name))
			{
				Name = this.Id.ToString();
			}

			self = (FairyGUI.GComponent)go;
			GObjectHelper.Add(self, this);

			FairyGUI.GComponent comApi = ((GComponent)go).asCom;
			if(comApi != null)
			{
				// The lookup uses lowercase "state". Asking for "State" here would return a
				// different controller or null.
				this.state = comApi.GetController("state");
				this.bigWin_lower = (FairyGUI.GGraph)comApi.GetChild("bigWin_lower");
				this.bigWin_mid = (FairyGUI.GGraph)comApi.GetChild("bigWin_mid");
				this.bigWin_high = (FairyGUI.GGraph)comApi.GetChild("bigWin_high");
				this.Spine = (FairyGUI.GLoader3D)comApi.GetChild("Spine");
				this.WinText = (FairyGUI.GTextField)comApi.GetChild("WinText");
				// The skip button is wrapped instead of cast, so it is owned by this wrapper and
				// disposed with it.
				this.Btn_SkipWin = FUIBtn_SkipWin.Create(comApi.GetChild("Btn_SkipWin"));
				// All four transitions are bound by name, and any one missing from the resource is
				// left null.
				this.show = comApi.GetTransition("show");
				this.loop_text = comApi.GetTransition("loop_text");
				this.loop_title = comApi.GetTransition("loop_title");
				this.exit = comApi.GetTransition("exit");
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
			self = null;
			state = null;
			bigWin_lower = null;
			bigWin_mid = null;
			bigWin_high = null;
			Spine = null;
			WinText = null;
			// Btn_SkipWin is the only nested wrapper here, so it is the only field disposed rather
			// than just nulled.
			Btn_SkipWin.Dispose();
			Btn_SkipWin = null;
			show = null;
			loop_text = null;
			loop_title = null;
			exit = null;
		}
	}

	/// <summary>
	/// Routes the GObject awake call for the bottom bar wrapper to its Awake.
	/// </summary>
	[ObjectSystem]
	public class FUIZeus_BottomAwakeSystem : AwakeSystem<FUIZeus_Bottom, GObject>
	{
		public override void Awake(FUIZeus_Bottom self, GObject go)
		{
			self.Awake(go);
		}
	}

	/// <summary>
	/// Bottom bar wrapper with a lowercase "state" controller and six image children.
	/// </summary>
	public sealed class FUIZeus_Bottom : FUI
	{
		public const string UIPackageName = "Slots_Zeus@ZeusGame";
		public const string UIResName = "Zeus_Bottom";

		public FairyGUI.GComponent self;
		public FairyGUI.Controller state;
		public FairyGUI.GImage bottom_1;
		public FairyGUI.GImage bottom_2;
		public FairyGUI.GImage bottom_3;
		public FairyGUI.GImage bottom_4;
		public FairyGUI.GImage bottom_5;
		public FairyGUI.GImage bottom_6;

		private static GObject CreateGObject()
		{
			return UIPackage.CreateObject(UIPackageName, UIResName);
		}

		private static void CreateGObjectAsync(UIPackage.CreateObjectCallback result)
		{
			UIPackage.CreateObjectAsync(UIPackageName, UIResName, result);
		}

		public static FUIZeus_Bottom CreateInstance()
		{
			return ComponentFactory.Create<FUIZeus_Bottom, GObject>(FUIZeus_Bottom.CreateGObject());
		}

		public static ETTask<FUIZeus_Bottom> CreateInstanceAsync(Entity domain)
		{
			var tcs = new ETTaskCompletionSource<FUIZeus_Bottom>();
			CreateGObjectAsync((go) =>
			{
				tcs.SetResult(ComponentFactory.Create<FUIZeus_Bottom, GObject>(go));
			});
			return tcs.Task;
		}

		public static FUIZeus_Bottom Create(GObject go)
		{
			return ComponentFactory.Create<FUIZeus_Bottom, GObject>(go);
		}
		
		public static FUIZeus_Bottom GetFromPool(GObject go)
		{
			var ret = GObjectHelper.Get<FUIZeus_Bottom>(go);
			if (ret == null)
			{
				ret = FUIZeus_Bottom.Create(go);
			}
			ret.isFromFGUIPool = true;
			return ret;
		}

		public void Awake(FairyGUI.GObject go)
		{
			if(go == null)
			{
				return;
			}

			GObject = go;

			if (string.IsNullOrWhiteSpace(Name))
			{
				Name = this.Id.ToString();
			}

			self = (FairyGUI.GComponent)go;
			GObjectHelper.Add(self, this);

			FairyGUI.GComponent comApi = ((GComponent)go).asCom;
			if(comApi != null)
			{
				// The six images bottom_1 through bottom_6 are each cast to GImage, so a child of
				// another type makes Awake throw partway through binding.
				this.state = comApi.GetController("state");
				this.bottom_1 = (FairyGUI.GImage)comApi.GetChild("bottom_1");
				this.bottom_2 = (FairyGUI.GImage)comApi.GetChild("bottom_2");
				this.bottom_3 = (FairyGUI.GImage)comApi.GetChild("bottom_3");
				this.bottom_4 = (FairyGUI.GImage)comApi.GetChild("bottom_4");
				this.bottom_5 = (FairyGUI.GImage)comApi.GetChild("bottom_5");
				this.bottom_6 = (FairyGUI.GImage)comApi.GetChild("bottom_6");
			}
		}
		
		/// <summary>
		/// Holds only plain references, so after unregistering it just nulls them.
		/// </summary>
		public override void Dispose()
		{
			if(this.IsDisposed)
			{
				return;
			}

			base.Dispose();

			GObjectHelper.Remove(self);
			self = null;
			state = null;
			bottom_1 = null;
			bottom_2 = null;
			bottom_3 = null;
			bottom_4 = null;
			bottom_5 = null;
			bottom_6 = null;
		}
	}

	/// <summary>
	/// Routes the GObject awake call for the buy-free dialog wrapper to its Awake.
	/// </summary>
	[ObjectSystem]
	public class FUIZeus_BuyFree_DialogAwakeSystem : AwakeSystem<FUIZeus_BuyFree_Dialog, GObject>
	{
		public override void Awake(FUIZeus_BuyFree_Dialog self, GObject go)
		{
			self.Awake(go);
		}
	}

	/// <summary>
	/// Dialog wrapper with one text field and two buttons. It has no controller or transitions.
	/// </summary>
	public sealed class FUIZeus_BuyFree_Dialog : FUI
	{
		public const string UIPackageName = "Slots_Zeus@ZeusGame";
		public const string UIResName = "Zeus_BuyFree_Dialog";

		public FairyGUI.GComponent self;
		public FairyGUI.GTextField Gold;
		/// <summary>
		/// The buttons are plain GButton references, not wrappers, so this class neither creates
		/// nor disposes anything for them.
		/// </summary>
		public FairyGUI.GButton Btn_Sure;
		public FairyGUI.GButton Btn_Cancel;

		private static GObject CreateGObject()
		{
			return UIPackage.CreateObject(UIPackageName, UIResName);
		}

		private static void CreateGObjectAsync(UIPackage.CreateObjectCallback result)
		{
			UIPackage.CreateObjectAsync(UIPackageName, UIResName, result);
		}

		public static FUIZeus_BuyFree_Dialog CreateInstance()
		{
			return ComponentFactory.Create<FUIZeus_BuyFree_Dialog, GObject>(FUIZeus_BuyFree_Dialog.CreateGObject());
		}

		public static ETTask<FUIZeus_BuyFree_Dialog> CreateInstanceAsync(Entity domain)
		{
			var tcs = new ETTaskCompletionSource<FUIZeus_BuyFree_Dialog>();
			CreateGObjectAsync((go) =>
			{
				tcs.SetResult(ComponentFactory.Create<FUIZeus_BuyFree_Dialog, GObject>(go));
			});
			return tcs.Task;
		}

		public static FUIZeus_BuyFree_Dialog Create(GObject go)
		{
			return ComponentFactory.Create<FUIZeus_BuyFree_Dialog, GObject>(go);
		}
		
		public static FUIZeus_BuyFree_Dialog GetFromPool(GObject go)
		{
			var ret = GObjectHelper.Get<FUIZeus_BuyFree_Dialog>(go);
			if (ret == null)
			{
				ret = FUIZeus_BuyFree_Dialog.Create(go);
			}
			ret.isFromFGUIPool = true;
			return ret;
		}

		public void Awake(FairyGUI.GObject go)
		{
			if(go == null)
			{
				return;
			}

			GObject = go;

			if (string.IsNullOrWhiteSpace(Name))
			{
				Name = this.Id.ToString();
			}

			self = (FairyGUI.GComponent)go;
			GObjectHelper.Add(self, this);

			FairyGUI.GComponent comApi = ((GComponent)go).asCom;
			if(comApi != null)
			{
				// Gold is cast to GTextField, so its text is set directly on this reference.
				this.Gold = (FairyGUI.GTextField)comApi.GetChild("Gold");
				this.Btn_Sure = (FairyGUI.GButton)comApi.GetChild("Btn_Sure");
				this.Btn_Cancel = (FairyGUI.GButton)comApi.GetChild("Btn_Cancel");
			}
		}
		
		/// <summary>
		/// Nothing nested is owned, so Dispose only unregisters and nulls the three children.
		/// </summary>
		public override void Dispose()
		{
			if(this.IsDisposed)
			{
				return;
			}

			base.Dispose();

			GObjectHelper.Remove(self);
			self = null;
			Gold = null;
			Btn_Sure = null;
			Btn_Cancel = null;
		}
	}

	/// <summary>
	/// Routes the GObject awake call for the character wrapper to its Awake.
	/// </summary>
	[ObjectSystem]
	public class FUIZeus_CharacterAwakeSystem : AwakeSystem<FUIZeus_Character, GObject>
	{
		public override void Awake(FUIZeus_Character self, GObject go)
		{
			self.Awake(go);
		}
	}

	/// <summary>
	/// Character wrapper with a 3D loader and a movie clip child.
	/// </summary>
	public sealed class FUIZeus_Character : FUI
	{
		public const string UIPackageName = "Slots_Zeus@ZeusGame";
		public const string UIResName = "Zeus_Character";

		public FairyGUI.GComponent self;
		public FairyGUI.GLoader3D Spine;
		public FairyGUI.GMovieClip Anim;

		private static GObject CreateGObject()
		{
			return UIPackage.CreateObject(UIPackageName, UIResName);
		}

		private static void CreateGObjectAsync(UIPackage.CreateObjectCallback result)
		{
			UIPackage.CreateObjectAsync(UIPackageName, UIResName, result);
		}

		public static FUIZeus_Character CreateInstance()
		{
			return ComponentFactory.Create<FUIZeus_Character, GObject>(FUIZeus_Character.CreateGObject());
		}

		public static ETTask<FUIZeus_Character> CreateInstanceAsync(Entity domain)
		{
			var tcs = new ETTaskCompletionSource<FUIZeus_Character>();
			CreateGObjectAsync((go) =>
			{
				tcs.SetResult(ComponentFactory.Create<FUIZeus_Character, GObject>(go));
			});
			return tcs.Task;
		}

		public static FUIZeus_Character Create(GObject go)
		{
			return ComponentFactory.Create<FUIZeus_Character, GObject>(go);
		}
		
		public static FUIZeus_Character GetFromPool(GObject go)
		{
			var ret = GObjectHelper.Get<FUIZeus_Character>(go);
			if (ret == null)
			{
				ret = FUIZeus_Character.Create(go);
			}
			ret.isFromFGUIPool = true;
			return ret;
		}

		public void Awake(FairyGUI.GObject go)
		{
			if(go == null)
			{
				return;
			}

			GObject = go;

			if (string.IsNullOrWhiteSpace(Name))
			{
				Name = this.Id.ToString();
			}

			self = (FairyGUI.GComponent)go;
			GObjectHelper.Add(self, this);

			FairyGUI.GComponent comApi = ((GComponent)go).asCom;
			if(comApi != null)
			{
				// The child names "Spine" and "Anim" must exist with these types. A wrong type
				// makes the cast throw.
				this.Spine = (FairyGUI.GLoader3D)comApi.GetChild("Spine");
				this.Anim = (FairyGUI.GMovieClip)comApi.GetChild("Anim");
			}
		}
		
		/// <summary>
		/// Only clears references. Any loaded content in Spine is left to FairyGUI.
		/// </summary>
		public override void Dispose()
		{
			if(this.IsDisposed)
			{
				return;
			}

			base.Dispose();

			GObjectHelper.Remove(self);
			self = null;
			Spine = null;
			Anim = null;
		}
	}

	/// <summary>
	/// Routes the GObject awake call for the free-game-add wrapper to its Awake.
	/// </summary>
	[ObjectSystem]
	public class FUIZeus_FreeGameAddAwakeSystem : AwakeSystem<FUIZeus_FreeGameAdd, GObject>
	{
		public override void Awake(FUIZeus_FreeGameAdd self, GObject go)
		{
			self.Awake(go);
		}
	}

	/// <summary>
	/// Wrapper with two text fields, one nested button wrapper and three transitions (show, hide,
	/// loop).
	/// </summary>
	public sealed class FUIZeus_FreeGameAdd : FUI
	{
		public const string UIPackageName = "Slots_Zeus@ZeusGame";
		public const string UIResName = "Zeus_FreeGameAdd";

		public FairyGUI.GComponent self;
		public FairyGUI.GTextField Times;
		public FairyGUI.GTextField tip;
		/// <summary>
		/// The child named "Btn_Skin" is bound to the FUIBtn_SkipWin wrapper type, so the field
		/// name and child name must stay "Btn_Skin".
		/// </summary>
		public FUIBtn_SkipWin Btn_Skin;
		public FairyGUI.Transition show;
		public FairyGUI.Transition hide;
		public FairyGUI.Transition loop;

		private static GObject CreateGObject()
		{
			return UIPackage.CreateObject(UIPackageName, UIResName);
		}

		private static void CreateGObjectAsync(UIPackage.CreateObjectCallback result)
		{
			UIPackage.CreateObjectAsync(UIPackageName, UIResName, result);
		}

		public static FUIZeus_FreeGameAdd CreateInstance()
		{
			return ComponentFactory.Create<FUIZeus_FreeGameAdd, GObject>(FUIZeus_FreeGameAdd.CreateGObject());
		}

		public static ETTask<FUIZeus_FreeGameAdd> CreateInstanceAsync(Entity domain)
		{
			var tcs = new ETTaskCompletionSource<FUIZeus_FreeGameAdd>();
			CreateGObjectAsync((go) =>
			{
				tcs.SetResult(ComponentFactory.Create<FUIZeus_FreeGameAdd, GObject>(go));
			});
			return tcs.Task;
		}

		public static FUIZeus_FreeGameAdd Create(GObject go)
		{
			return ComponentFactory.Create<FUIZeus_FreeGameAdd, GObject>(go);
		}
		
		public static FUIZeus_FreeGameAdd GetFromPool(GObject go)
		{
			var ret = GObjectHelper.Get<FUIZeus_FreeGameAdd>(go);
			if (ret == null)
			{
				ret = FUIZeus_FreeGameAdd.Create(go);
			}
			ret.isFromFGUIPool = true;
			return ret;
		}

		public void Awake(FairyGUI.GObject go)
		{
			if(go == null)
			{
				return;
			}

			GObject = go;

			if (string.IsNullOrWhiteSpace(Name))
			{
				Name = this.Id.ToString();
			}

			self = (FairyGUI.GComponent)go;
			GObjectHelper.Add(self, this);

			FairyGUI.GComponent comApi = ((GComponent)go).asCom;
			if(comApi != null)
			{
				this.Times = (FairyGUI.GTextField)comApi.GetChild("Times");
				this.tip = (FairyGUI.GTextField)comApi.GetChild("tip");
				// Builds the nested button wrapper from the child "Btn_Skin". Its own Awake
				// registers that child separately.
				this.Btn_Skin = FUIBtn_SkipWin.Create(comApi.GetChild("Btn_Skin"));
				this.show = comApi.GetTransition("show");
				this.hide = comApi.GetTransition("hide");
				this.loop = comApi.GetTransition("loop");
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
			self = null;
			Times = null;
			tip = null;
			// The nested button wrapper is disposed before the transitions are nulled. It is the
			// only owned child.
			Btn_Skin.Dispose();
			Btn_Skin = null;
			show = null;
			hide = null;
			loop = null;
		}
	}

	/// <summary>
	/// Routes the GObject awake call for the free-game-win wrapper to its Awake.
	/// </summary>
	[ObjectSystem]
	public class FUIZeus_FreeGameWinAwakeSystem : AwakeSystem<FUIZeus_FreeGameWin, GObject>
	{
		public override void Awake(FUIZeus_FreeGameWin self, GObject go)
		{
			self.Awake(go);
		}
	}

	/// <summary>
	/// Wrapper with two nested wrappers, bottom and Btn_Skin, plus text fields and the show, hide
	/// and loop transitions.
	/// </summary>
	public sealed class FUIZeus_FreeGameWin : FUI
	{
		public const string UIPackageName = "Slots_Zeus@ZeusGame";
		public const string UIResName = "Zeus_FreeGameWin";

		public FairyGUI.GComponent self;
		public FairyGUI.GTextField Gold;
		public FUIZeus_FreeWin_Bottom bottom;
		public FairyGUI.GTextField tip;
		public FUIBtn_SkipWin Btn_Skin;
		public FairyGUI.Transition show;
		public FairyGUI.Transition hide;
		public FairyGUI.Transition loop;

		private static GObject CreateGObject()
		{
			return UIPackage.CreateObject(UIPackageName, UIResName);
		}

		private static void CreateGObjectAsync(UIPackage.CreateObjectCallback result)
		{
			UIPackage.CreateObjectAsync(UIPackageName, UIResName, result);
		}

		public static FUIZeus_FreeGameWin CreateInstance()
		{
			return ComponentFactory.Create<FUIZeus_FreeGameWin, GObject>(FUIZeus_FreeGameWin.CreateGObject());
		}

		public static ETTask<FUIZeus_FreeGameWin> CreateInstanceAsync(Entity domain)
		{
			var tcs = new ETTaskCompletionSource<FUIZeus_FreeGameWin>();
			CreateGObjectAsync((go) =>
			{
				tcs.SetResult(ComponentFactory.Create<FUIZeus_FreeGameWin, GObject>(go));
			});
			return tcs.Task;
		}

		public static FUIZeus_FreeGameWin Create(GObject go)
		{
			return ComponentFactory.Create<FUIZeus_FreeGameWin, GObject>(go);
		}
		
		public static FUIZeus_FreeGameWin GetFromPool(GObject go)
		{
			var ret = GObjectHelper.Get<FUIZeus_FreeGameWin>(go);
			if (ret == null)
			{
				ret = FUIZeus_FreeGameWin.Create(go);
			}
			ret.isFromFGUIPool = true;
			return ret;
		}

		public void Awake(FairyGUI.GObject go)
		{
			if(go == null)
			{
				return;
			}

			GObject = go;

			if (string.IsNullOrWhiteSpace(Name))
			{
				Name = this.Id.ToString();
			}

			self = (FairyGUI.GComponent)go;
			GObjectHelper.Add(self, this);

			FairyGUI.GComponent comApi = ((GComponent)go).asCom;
			if(comApi != null)
			{
				this.Gold = (FairyGUI.GTextField)comApi.GetChild("Gold");
				// The child "bottom" gets its own wrapper through FUIZeus_FreeWin_Bottom.Create,
				// so it is owned here as well.
				this.bottom = FUIZeus_FreeWin_Bottom.Create(comApi.GetChild("bottom"));
				this.tip = (FairyGUI.GTextField)comApi.GetChild("tip");
				this.Btn_Skin = FUIBtn_SkipWin.Create(comApi.GetChild("Btn_Skin"));
				this.show = comApi.GetTransition("show");
				this.hide = comApi.GetTransition("hide");
				this.loop = comApi.GetTransition("loop");
			}
		}
		
		public override void Dispose()
		{
			if(this.IsDisposed)
			{
				return;
			}

			base.Dispose();

			// Unregisters the wrapper, then disposes both nested wrappers, each of which clears
			// its own registration.
			GObjectHelper.Remove(self);
			self = null;
			Gold = null;
			// bottom must be disposed here because Awake created it. Dropping only the reference
			// would leave its wrapper registered.
			bottom.Dispose();
			bottom = null;
			tip = null;
			Btn_Skin.Dispose();
			Btn_Skin = null;
			show = null;
			hide = null;
			loop = null;
		}
	}

	/// <summary>
	/// Passes the GObject awake call for FUIZeus_FreeWin_Bottom to that instance's Awake. The
	/// FreeGameWin wrapper's Awake reaches it through Create for its bottom child.
	/// </summary>
	[ObjectSystem]
	public class FUIZeus_FreeWin_BottomAwakeSystem : AwakeSystem<FUIZeus_FreeWin_Bottom, GObject>
	{
		public override void Awake(FUIZeus_FreeWin_Bottom self, GObject go)
		{
			self.Awake(go);
		}
	}
}
