/*
 * Wraps FairyGUI objects from three packages in ET components, one sealed FUI subclass per
 * resource, each paired with an AwakeSystem that forwards to the wrapper's Awake. A wrapper gets
 * its GObject in one of three ways: CreateInstance builds it at once by package and resource name,
 * CreateInstanceAsync builds it through a FairyGUI callback, and Create wraps an object that
 * already exists; each then passes it to ComponentFactory.Create. Awake casts the object to its
 * root type, registers the pair with GObjectHelper and looks up named controllers, children and
 * transitions into public fields. GetFromPool asks GObjectHelper for a wrapper already registered
 * for the object before making a new one. Dispose unregisters the object and clears the bound
 * fields.
 */
using ETModel;
using FairyGUI;
using System.Collections.Generic;
using System.Threading.Tasks;
using UnityEngine;

namespace ETHotfix
{
	/// <summary>
	/// Routes the awake event for FUIDFDC_2_FlyFu to the instance Awake, passing along the GObject
	/// argument unchanged; every AwakeSystem below has this same one-line shape.
	/// </summary>
	[ObjectSystem]
	public class FUIDFDC_2_FlyFuAwakeSystem : AwakeSystem<FUIDFDC_2_FlyFu, GObject>
	{
		public override void Awake(FUIDFDC_2_FlyFu self, GObject go)
		{
			self.Awake(go);
		}
	}

	public sealed class FUIDFDC_2_FlyFu : FUI
	{
		/// <summary>
		/// Both names go unchanged to UIPackage in the sync and async paths, so they must match the
		/// exported package and component, or nothing can be built from them.
		/// </summary>
		public const string UIPackageName = "Slots_DFDC_2@DFDC_2Game";
		public const string UIResName = "DFDC_2_FlyFu";

		/// <summary>
		/// Root object after the cast in Awake; it is also the key registered with GObjectHelper
		/// there and removed again in Dispose.
		/// </summary>
		public GComponent self;
		/// <summary>
		/// Found by name in Awake; it stays null when Awake returns early on a null object.
		/// </summary>
		public Transition t0;

		private static GObject CreateGObject()
		{
			return UIPackage.CreateObject(UIPackageName, UIResName);
		}

		private static void CreateGObjectAsync(UIPackage.CreateObjectCallback result)
		{
			UIPackage.CreateObjectAsync(UIPackageName, UIResName, result);
		}

		public static FUIDFDC_2_FlyFu CreateInstance()
		{
			// The object is built synchronously before the factory call, so Awake can bind its
			// children as soon as it runs.
			return ComponentFactory.Create<FUIDFDC_2_FlyFu, GObject>(CreateGObject(), false);
		}

		public static ETTask<FUIDFDC_2_FlyFu> CreateInstanceAsync(Entity domain)
		{
			// The completion source turns FairyGUI's callback into an awaitable ETTask: the
			// returned task completes only when the callback below calls SetResult with the new
			// wrapper.
			var tcs = new ETTaskCompletionSource<FUIDFDC_2_FlyFu>();
			CreateGObjectAsync((go) =>
			{
				tcs.SetResult(ComponentFactory.Create<FUIDFDC_2_FlyFu, GObject>(go, false));
			}
			);
			return tcs.Task;
		}

		/// <summary>
		/// Wraps an object built elsewhere, such as a child of a larger component, without loading
		/// anything from the package.
		/// </summary>
		public static FUIDFDC_2_FlyFu Create(GObject go)
		{
			return ComponentFactory.Create<FUIDFDC_2_FlyFu, GObject>(go, false);
		}

		public static FUIDFDC_2_FlyFu GetFromPool(GObject go)
		{
			// Returns the wrapper that an earlier Awake registered for this object, if any; only
			// on a miss does Create build a new one, whose Awake registers it.
			var ui = GObjectHelper.Get<FUIDFDC_2_FlyFu>(go);
			if(ui == null)
			{
				ui = FUIDFDC_2_FlyFu.Create(go);
			}
			// Set on both paths, so a wrapper first made through Create and later fetched here
			// also carries the flag.
			ui.isFromFGUIPool = true;
			return ui;
		}

		public void Awake(GObject go)
		{
			// A null object leaves every field null and skips the GObjectHelper registration.
			if(go == null)
			{
				return;
			}
			this.GObject = go;
			// Falls back to the entity Id as the name, so Id 1001 gives Name "1001"; a name that
			// is already set and not blank is kept.
			if(string.IsNullOrWhiteSpace(this.Name))
			{
				this.Name = this.Id.ToString();
			}

			// Explicit cast: an object that is not a GComponent throws InvalidCastException here,
			// after GObject and Name have already been assigned.
			self = (GComponent)go;
			GObjectHelper.Add(self, this);
			// asCom gives the object as a GComponent or null; once the cast above has succeeded it
			// yields the same component, so the lookups below run.
			var com = go.asCom;
			if(com!=null)
			{
				// GetTransition searches by name; a template without one named t0 leaves the field
				// null.
				t0 = com.GetTransition("t0");
			}
		}

		public override void Dispose()
		{
			// The guard turns a second Dispose into a no-op, so unregistering and clearing happen
			// once.
			if(this.IsDisposed)
			{
				return;
			}

			base.Dispose();

			// After removal, GetFromPool no longer finds this disposed wrapper for the object and
			// builds a fresh one instead.
			GObjectHelper.Remove(self);
			self = null;
			t0 = null;
		}
	}

	/// <summary>
	/// Forwards awake for FUIDFDC_2_Guang in the same way as the FlyFu system above.
	/// </summary>
	[ObjectSystem]
	public class FUIDFDC_2_GuangAwakeSystem : AwakeSystem<FUIDFDC_2_Guang, GObject>
	{
		public override void Awake(FUIDFDC_2_Guang self, GObject go)
		{
			self.Awake(go);
		}
	}

	public sealed class FUIDFDC_2_Guang : FUI
	{
		public const string UIPackageName = "Slots_DFDC_2@DFDC_2Game";
		/// <summary>
		/// Only the resource name differs from FlyFu; the package, the root type and the single
		/// transition are the same.
		/// </summary>
		public const string UIResName = "DFDC_2_Guang";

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

		public static FUIDFDC_2_Guang CreateInstance()
		{
			return ComponentFactory.Create<FUIDFDC_2_Guang, GObject>(CreateGObject(), false);
		}

		public static ETTask<FUIDFDC_2_Guang> CreateInstanceAsync(Entity domain)
		{
			var tcs = new ETTaskCompletionSource<FUIDFDC_2_Guang>();
			CreateGObjectAsync((go) =>
			{
				tcs.SetResult(ComponentFactory.Create<FUIDFDC_2_Guang, GObject>(go, false));
			}
			);
			return tcs.Task;
		}

		public static FUIDFDC_2_Guang Create(GObject go)
		{
			return ComponentFactory.Create<FUIDFDC_2_Guang, GObject>(go, false);
		}

		public static FUIDFDC_2_Guang GetFromPool(GObject go)
		{
			var ui = GObjectHelper.Get<FUIDFDC_2_Guang>(go);
			if(ui == null)
			{
				ui = FUIDFDC_2_Guang.Create(go);
			}
			ui.isFromFGUIPool = true;
			return ui;
		}

		public void Awake(GObject go)
		{
			if(go == null)
			{
				return;
			}
			this.GObject = go;
			if(string.IsNullOrWhiteSpace(this.Name))
			{
				this.Name = this.Id.ToString();
			}

			self = (GComponent)go;
			GObjectHelper.Add(self, this);
			var com = go.asCom;
			if(com!=null)
			{
				// A missing t0 in this template leaves the field null, as in FlyFu.
				t0 = com.GetTransition("t0");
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
			t0 = null;
		}
	}

	/// <summary>
	/// Forwards awake for the symbol item wrapper.
	/// </summary>
	[ObjectSystem]
	public class FUIDFDC_2_Symbol_ItemAwakeSystem : AwakeSystem<FUIDFDC_2_Symbol_Item, GObject>
	{
		public override void Awake(FUIDFDC_2_Symbol_Item self, GObject go)
		{
			self.Awake(go);
		}
	}

	public sealed class FUIDFDC_2_Symbol_Item : FUI
	{
		public const string UIPackageName = "Slots_DFDC_2@DFDC_2Game";
		public const string UIResName = "DFDC_2_Symbol_Item";

		/// <summary>
		/// The root is cast to GLabel in Awake, so this resource must be exported as a label; a
		/// plain component fails that cast.
		/// </summary>
		public GLabel self;
		public GMovieClip right_Boom;

		private static GObject CreateGObject()
		{
			return UIPackage.CreateObject(UIPackageName, UIResName);
		}

		private static void CreateGObjectAsync(UIPackage.CreateObjectCallback result)
		{
			UIPackage.CreateObjectAsync(UIPackageName, UIResName, result);
		}

		public static FUIDFDC_2_Symbol_Item CreateInstance()
		{
			return ComponentFactory.Create<FUIDFDC_2_Symbol_Item, GObject>(CreateGObject(), false);
		}

		public static ETTask<FUIDFDC_2_Symbol_Item> CreateInstanceAsync(Entity domain)
		{
			var tcs = new ETTaskCompletionSource<FUIDFDC_2_Symbol_Item>();
			CreateGObjectAsync((go) =>
			{
				tcs.SetResult(ComponentFactory.Create<FUIDFDC_2_Symbol_Item, GObject>(go, false));
			}
			);
			return tcs.Task;
		}

		public static FUIDFDC_2_Symbol_Item Create(GObject go)
		{
			return ComponentFactory.Create<FUIDFDC_2_Symbol_Item, GObject>(go, false);
		}

		public static FUIDFDC_2_Symbol_Item GetFromPool(GObject go)
		{
			var ui = GObjectHelper.Get<FUIDFDC_2_Symbol_Item>(go);
			if(ui == null)
			{
				ui = FUIDFDC_2_Symbol_Item.Create(go);
			}
			ui.isFromFGUIPool = true;
			return ui;
		}

		public void Awake(GObject go)
		{
			if(go == null)
			{
				return;
			}
			this.GObject = go;
			if(string.IsNullOrWhiteSpace(this.Name))
			{
				this.Name = this.Id.ToString();
			}

			self = (GLabel)go;
			GObjectHelper.Add(self, this);
			var com = go.asCom;
			if(com!=null)
			{
				// GetChild returns a GObject, so the cast assumes the child is a movie clip; a
				// missing child yields null, which casts to GMovieClip without error.
				right_Boom = (GMovieClip)com.GetChild("right_Boom");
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
			// The movie clip reference is dropped along with the root so nothing keeps pointing
			// into the released view.
			right_Boom = null;
		}
	}

	/// <summary>
	/// Forwards awake for the item wrapper of the DFDC_2 package.
	/// </summary>
	[ObjectSystem]
	public class FUIItem_DFDC_2AwakeSystem : AwakeSystem<FUIItem_DFDC_2, GObject>
	{
		public override void Awake(FUIItem_DFDC_2 self, GObject go)
		{
			self.Awake(go);
		}
	}

	public sealed class FUIItem_DFDC_2 : FUI
	{
		public const string UIPackageName = "Slots_DFDC_2@DFDC_2Game";
		public const string UIResName = "Item_DFDC_2";

		/// <summary>
		/// Root cast to GButton in Awake, so the template must be exported as a button.
		/// </summary>
		public GButton self;
		public Controller state;
		public Controller di;
		public GImage normal;
		public GLoader quan;
		public GLoader result;
		public GLoader sign;
		public Transition open;
		public Transition win;
		public Transition t2;

		private static GObject CreateGObject()
		{
			return UIPackage.CreateObject(UIPackageName, UIResName);
		}

		private static void CreateGObjectAsync(UIPackage.CreateObjectCallback result)
		{
			UIPackage.CreateObjectAsync(UIPackageName, UIResName, result);
		}

		public static FUIItem_DFDC_2 CreateInstance()
		{
			return ComponentFactory.Create<FUIItem_DFDC_2, GObject>(CreateGObject(), false);
		}

		public static ETTask<FUIItem_DFDC_2> CreateInstanceAsync(Entity domain)
		{
			var tcs = new ETTaskCompletionSource<FUIItem_DFDC_2>();
			CreateGObjectAsync((go) =>
			{
				tcs.SetResult(ComponentFactory.Create<FUIItem_DFDC_2, GObject>(go, false));
			}
			);
			return tcs.Task;
		}

		public static FUIItem_DFDC_2 Create(GObject go)
		{
			return ComponentFactory.Create<FUIItem_DFDC_2, GObject>(go, false);
		}

		public static FUIItem_DFDC_2 GetFromPool(GObject go)
		{
			var ui = GObjectHelper.Get<FUIItem_DFDC_2>(go);
			if(ui == null)
			{
				ui = FUIItem_DFDC_2.Create(go);
			}
			ui.isFromFGUIPool = true;
			return ui;
		}

		public void Awake(GObject go)
		{
			if(go == null)
			{
				return;
			}
			this.GObject = go;
			if(string.IsNullOrWhiteSpace(this.Name))
			{
				this.Name = this.Id.ToString();
			}

			self = (GButton)go;
			GObjectHelper.Add(self, this);
			var com = go.asCom;
			if(com!=null)
			{
				// Controllers and transitions come from the component's own lists and the image
				// and loaders from its children; each name not found leaves its field null, and a
				// child of another type throws on its cast.
				state = com.GetController("state");
				di = com.GetController("di");
				normal = (GImage)com.GetChild("normal");
				quan = (GLoader)com.GetChild("quan");
				result = (GLoader)com.GetChild("result");
				sign = (GLoader)com.GetChild("sign");
				open = com.GetTransition("open");
				win = com.GetTransition("win");
				t2 = com.GetTransition("t2");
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
			// Every bound field is cleared, so code still holding the disposed wrapper sees null
			// references instead of parts of the released view.
			self = null;
			state = null;
			di = null;
			normal = null;
			quan = null;
			result = null;
			sign = null;
			open = null;
			win = null;
			t2 = null;
		}
	}

	/// <summary>
	/// 提示框
	/// </summary>
	[ObjectSystem]
	public class FUIDialogAwakeSystem : AwakeSystem<FUIDialog, GObject>
	{
		/// <summary>
		/// Forwards awake for the general dialog wrapper.
		/// </summary>
		public override void Awake(FUIDialog self, GObject go)
		{
			self.Awake(go);
		}
	}

	public sealed class FUIDialog : FUI
	{
		/// <summary>
		/// Package and resource share the same name, yet they stay separate arguments to UIPackage.
		/// </summary>
		public const string UIPackageName = "Dialog";
		public const string UIResName = "Dialog";

		public GComponent self;
		public Controller TipContentControl;
		public GTextField content;
		public GButton quickPlayButton;
		public GButton cancelButton;
		public GButton closeButton;

		private static GObject CreateGObject()
		{
			return UIPackage.CreateObject(UIPackageName, UIResName);
		}

		private static void CreateGObjectAsync(UIPackage.CreateObjectCallback result)
		{
			UIPackage.CreateObjectAsync(UIPackageName, UIResName, result);
		}

		public static FUIDialog CreateInstance()
		{
			return ComponentFactory.Create<FUIDialog, GObject>(CreateGObject(), false);
		}

		public static ETTask<FUIDialog> CreateInstanceAsync(Entity domain)
		{
			var tcs = new ETTaskCompletionSource<FUIDialog>();
			CreateGObjectAsync((go) =>
			{
				tcs.SetResult(ComponentFactory.Create<FUIDialog, GObject>(go, false));
			}
			);
			return tcs.Task;
		}

		public static FUIDialog Create(GObject go)
		{
			return ComponentFactory.Create<FUIDialog, GObject>(go, false);
		}

		public static FUIDialog GetFromPool(GObject go)
		{
			var ui = GObjectHelper.Get<FUIDialog>(go);
			if(ui == null)
			{
				ui = FUIDialog.Create(go);
			}
			ui.isFromFGUIPool = true;
			return ui;
		}

		public void Awake(GObject go)
		{
			if(go == null)
			{
				return;
			}
			this.GObject = go;
			if(string.IsNullOrWhiteSpace(this.Name))
			{
				this.Name = this.Id.ToString();
			}

			self = (GComponent)go;
			GObjectHelper.Add(self, this);
			var com = go.asCom;
			if(com!=null)
			{
				// Read through GetController because it is a controller of the component, not a
				// child.
				TipContentControl = com.GetController("TipContentControl");
				content = (GTextField)com.GetChild("content");
				// The three buttons are cast from GetChild, so each named child must be a GButton
				// in the template.
				quickPlayButton = (GButton)com.GetChild("quickPlayButton");
				cancelButton = (GButton)com.GetChild("cancelButton");
				closeButton = (GButton)com.GetChild("closeButton");
			}
		}

		public override void Dispose()
		{
			if(this.IsDisposed)
			{
				return;
			}

			base.Dispose();

			// Unregisters the dialog root before its references are cleared.
			GObjectHelper.Remove(self);
			self = null;
			TipContentControl = null;
			content = null;
			quickPlayButton = null;
			cancelButton = null;
			closeButton = null;
		}
	}

	/// <summary>
	/// 提示框
	/// </summary>
	[ObjectSystem]
	public class FUIErrorCodeDialogAwakeSystem : AwakeSystem<FUIErrorCodeDialog, GObject>
	{
		/// <summary>
		/// Forwards awake for the error code dialog wrapper.
		/// </summary>
		public override void Awake(FUIErrorCodeDialog self, GObject go)
		{
			self.Awake(go);
		}
	}

	public sealed class FUIErrorCodeDialog : FUI
	{
		public const string UIPackageName = "Dialog";
		/// <summary>
		/// Lives in the same Dialog package as the dialog above, under its own resource name.
		/// </summary>
		public const string UIResName = "ErrorCodeDialog";

		public GComponent self;
		public GTextField content;
		public GButton sure_button;

		private static GObject CreateGObject()
		{
			return UIPackage.CreateObject(UIPackageName, UIResName);
		}

		private static void CreateGObjectAsync(UIPackage.CreateObjectCallback result)
		{
			UIPackage.CreateObjectAsync(UIPackageName, UIResName, result);
		}

		public static FUIErrorCodeDialog CreateInstance()
		{
			return ComponentFactory.Create<FUIErrorCodeDialog, GObject>(CreateGObject(), false);
		}

		public static ETTask<FUIErrorCodeDialog> CreateInstanceAsync(Entity domain)
		{
			var tcs = new ETTaskCompletionSource<FUIErrorCodeDialog>();
			CreateGObjectAsync((go) =>
			{
				tcs.SetResult(ComponentFactory.Create<FUIErrorCodeDialog, GObject>(go, false));
			}
			);
			return tcs.Task;
		}

		public static FUIErrorCodeDialog Create(GObject go)
		{
			return ComponentFactory.Create<FUIErrorCodeDialog, GObject>(go, false);
		}

		public static FUIErrorCodeDialog GetFromPool(GObject go)
		{
			var ui = GObjectHelper.Get<FUIErrorCodeDialog>(go);
			if(ui == null)
			{
				ui = FUIErrorCodeDialog.Create(go);
			}
			ui.isFromFGUIPool = true;
			return ui;
		}

		public void Awake(GObject go)
		{
			if(go == null)
			{
				return;
			}
			this.GObject = go;
			if(string.IsNullOrWhiteSpace(this.Name))
			{
				this.Name = this.Id.ToString();
			}

			self = (GComponent)go;
			GObjectHelper.Add(self, this);
			var com = go.asCom;
			if(com!=null)
			{
				content = (GTextField)com.GetChild("content");
				// A single confirm button and a text field are the only bound parts of this
				// dialog.
				sure_button = (GButton)com.GetChild("sure_button");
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
			content = null;
			sure_button = null;
		}
	}

	/// <summary>
	/// 提示框
	/// </summary>
	[ObjectSystem]
	public class FUIGoodEvaluateDialogAwakeSystem : AwakeSystem<FUIGoodEvaluateDialog, GObject>
	{
		/// <summary>
		/// Forwards awake for the good evaluation dialog wrapper.
		/// </summary>
		public override void Awake(FUIGoodEvaluateDialog self, GObject go)
		{
			self.Awake(go);
		}
	}

	public sealed class FUIGoodEvaluateDialog : FUI
	{
		public const string UIPackageName = "Dialog";
		public const string UIResName = "GoodEvaluateDialog";

		public GComponent self;
		/// <summary>
		/// Nested wrapper around the BaseWindow child; unlike the other fields it is a component
		/// with its own lifetime, created in Awake and disposed here.
		/// </summary>
		public FUIBaseWindow BaseWindow;
		public GTextField Gold;
		public GButton Btn_Sure;
		public GButton Btn_Next;

		private static GObject CreateGObject()
		{
			return UIPackage.CreateObject(UIPackageName, UIResName);
		}

		private static void CreateGObjectAsync(UIPackage.CreateObjectCallback result)
		{
			UIPackage.CreateObjectAsync(UIPackageName, UIResName, result);
		}

		public static FUIGoodEvaluateDialog CreateInstance()
		{
			return ComponentFactory.Create<FUIGoodEvaluateDialog, GObject>(CreateGObject(), false);
		}

		public static ETTask<FUIGoodEvaluateDialog> CreateInstanceAsync(Entity domain)
		{
			var tcs = new ETTaskCompletionSource<FUIGoodEvaluateDialog>();
			CreateGObjectAsync((go) =>
			{
				tcs.SetResult(ComponentFactory.Create<FUIGoodEvaluateDialog, GObject>(go, false));
			}
			);
			return tcs.Task;
		}

		public static FUIGoodEvaluateDialog Create(GObject go)
		{
			return ComponentFactory.Create<FUIGoodEvaluateDialog, GObject>(go, false);
		}

		public static FUIGoodEvaluateDialog GetFromPool(GObject go)
		{
			var ui = GObjectHelper.Get<FUIGoodEvaluateDialog>(go);
			if(ui == null)
			{
				ui = FUIGoodEvaluateDialog.Create(go);
			}
			ui.isFromFGUIPool = true;
			return ui;
		}

		public void Awake(GObject go)
		{
			if(go == null)
			{
				return;
			}
			this.GObject = go;
			if(string.IsNullOrWhiteSpace(this.Name))
			{
				this.Name = this.Id.ToString();
			}

			self = (GComponent)go;
			GObjectHelper.Add(self, this);
			var com = go.asCom;
			if(com!=null)
			{
				// The child already inside this dialog is wrapped through FUIBaseWindow.Create
				// instead of building a new object, so both wrappers share the one child.
				this.BaseWindow = FUIBaseWindow.Create(com.GetChild("BaseWindow"));
				Gold = (GTextField)com.GetChild("Gold");
				Btn_Sure = (GButton)com.GetChild("Btn_Sure");
				Btn_Next = (GButton)com.GetChild("Btn_Next");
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
			// The nested wrapper is disposed by its parent, right after the root is unregistered,
			// and then the reference is dropped.
			this.BaseWindow.Dispose();
			this.BaseWindow = null;
			Gold = null;
			Btn_Sure = null;
			Btn_Next = null;
		}
	}

	/// <summary>
	/// 提示框
	/// </summary>
	[ObjectSystem]
	public class FUITransparentDialogAwakeSystem : AwakeSystem<FUITransparentDialog, GObject>
	{
		/// <summary>
		/// Forwards awake for the transparent dialog wrapper.
		/// </summary>
		public override void Awake(FUITransparentDialog self, GObject go)
		{
			self.Awake(go);
		}
	}

	public sealed class FUITransparentDialog : FUI
	{
		public const string UIPackageName = "Dialog";
		public const string UIResName = "TransparentDialog";

		public GComponent self;
		public GTextField TipText;

		private static GObject CreateGObject()
		{
			return UIPackage.CreateObject(UIPackageName, UIResName);
		}

		private static void CreateGObjectAsync(UIPackage.CreateObjectCallback result)
		{
			UIPackage.CreateObjectAsync(UIPackageName, UIResName, result);
		}

		public static FUITransparentDialog CreateInstance()
		{
			return ComponentFactory.Create<FUITransparentDialog, GObject>(CreateGObject(), false);
		}

		public static ETTask<FUITransparentDialog> CreateInstanceAsync(Entity domain)
		{
			var tcs = new ETTaskCompletionSource<FUITransparentDialog>();
			CreateGObjectAsync((go) =>
			{
				tcs.SetResult(ComponentFactory.Create<FUITransparentDialog, GObject>(go, false));
			}
			);
			return tcs.Task;
		}

		public static FUITransparentDialog Create(GObject go)
		{
			return ComponentFactory.Create<FUITransparentDialog, GObject>(go, false);
		}

		public static FUITransparentDialog GetFromPool(GObject go)
		{
			var ui = GObjectHelper.Get<FUITransparentDialog>(go);
			if(ui == null)
			{
				ui = FUITransparentDialog.Create(go);
			}
			ui.isFromFGUIPool = true;
			return ui;
		}

		public void Awake(GObject go)
		{
			if(go == null)
			{
				return;
			}
			this.GObject = go;
			if(string.IsNullOrWhiteSpace(this.Name))
			{
				this.Name = this.Id.ToString();
			}

			self = (GComponent)go;
			GObjectHelper.Add(self, this);
			var com = go.asCom;
			if(com!=null)
			{
				// The tip text field is the only bound child; the rest of this dialog is not
				// referenced from code.
				TipText = (GTextField)com.GetChild("TipText");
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
			TipText = null;
		}
	}

	/// <summary>
	/// Forwards awake for the all-win wrapper of the FFF package.
	/// </summary>
	[ObjectSystem]
	public class FUIFFFAllWinAwakeSystem : AwakeSystem<FUIFFFAllWin, GObject>
	{
		public override void Awake(FUIFFFAllWin self, GObject go)
		{
			self.Awake(go);
		}
	}

	public sealed class FUIFFFAllWin : FUI
	{
		public const string UIPackageName = "Slots_FFF@FFFGame";
		public const string UIResName = "FFFAllWin";

		public GComponent self;
		public Controller state;
		/// <summary>
		/// A GLoader3D, not a plain GLoader, so the child cast in Awake requires that exact type.
		/// </summary>
		public GLoader3D winGLoader;
		public GTextField JpWinText;
		public Transition t1;
		public Transition Common;
		public Transition caishen;

		private static GObject CreateGObject()
		{
			return UIPackage.CreateObject(UIPackageName, UIResName);
		}

		private static void CreateGObjectAsync(UIPackage.CreateObjectCallback result)
		{
			UIPackage.CreateObjectAsync(UIPackageName, UIResName, result);
		}

		public static FUIFFFAllWin CreateInstance()
		{
			return ComponentFactory.Create<FUIFFFAllWin, GObject>(CreateGObject(), false);
		}

		public static ETTask<FUIFFFAllWin> CreateInstanceAsync(Entity domain)
		{
			var tcs = new ETTaskCompletionSource<FUIFFFAllWin>();
			CreateGObjectAsync((go) =>
			{
				tcs.SetResult(ComponentFactory.Create<FUIFFFAllWin, GObject>(go, false));
			}
			);
			return tcs.Task;
		}

		public static FUIFFFAllWin Create(GObject go)
		{
			return ComponentFactory.Create<FUIFFFAllWin, GObject>(go, false);
		}

		public static FUIFFFAllWin GetFromPool(GObject go)
		{
			var ui = GObjectHelper.Get<FUIFFFAllWin>(go);
			if(ui == null)
			{
				ui = FUIFFFAllWin.Create(go);
			}
			ui.isFromFGUIPool = true;
			return ui;
		}

		public void Awake(GObject go)
		{
			if(go == null)
			{
				return;
			}
			this.GObject = go;
			if(string.IsNullOrWhiteSpace(this.Name))
			{
				this.Name = this.Id.ToString();
			}

			self = (GComponent)go;
			GObjectHelper.Add(self, this);
			var com = go.asCom;
			if(com!=null)
			{
				// The controller, the children and three transitions are all fetched by their
				// template names, which must match exactly for the fields to be filled.
				state = com.GetController("state");
				winGLoader = (GLoader3D)com.GetChild("winGLoader");
				JpWinText = (GTextField)com.GetChild("JpWinText");
				t1 = com.GetTransition("t1");
				Common = com.GetTransition("Common");
				caishen = com.GetTransition("caishen");
			}
		}

		public override void Dispose()
		{
			if(this.IsDisposed)
			{
				return;
			}

			base.Dispose();

			// Unregisters the root before clearing the controller, loader, text and transition
			// references.
			GObjectHelper.Remove(self);
			self = null;
			state = null;
			winGLoader = null;
			JpWinText = null;
			t1 = null;
			Common = null;
			caishen = null;
		}
	}

	/// <summary>
	/// 光圈
	/// </summary>
	[ObjectSystem]
	public class FUIFFFApertureAwakeSystem : AwakeSystem<FUIFFFAperture, GObject>
	{
		/// <summary>
		/// Forwards awake for the aperture wrapper.
		/// </summary>
		public override void Awake(FUIFFFAperture self, GObject go)
		{
			self.Awake(go);
		}
	}

	public sealed class FUIFFFAperture : FUI
	{
		public const string UIPackageName = "Slots_FFF@FFFGame";
		public const string UIResName = "FFFAperture";

		/// <summary>
		/// Root cast to GLabel in Awake, as with the symbol item, so the resource must be exported
		/// as a label.
		/// </summary>
		public GLabel self;
		public GLoader frame;
		public Transition t0;

		private static GObject CreateGObject()
		{
			return UIPackage.CreateObject(UIPackageName, UIResName);
		}

		private static void CreateGObjectAsync(UIPackage.CreateObjectCallback result)
		{
			UIPackage.CreateObjectAsync(UIPackageName, UIResName, result);
		}

		public static FUIFFFAperture CreateInstance()
		{
			return ComponentFactory.Create<FUIFFFAperture, GObject>(CreateGObject(), false);
		}

		public static ETTask<FUIFFFAperture> CreateInstanceAsync(Entity domain)
		{
			var tcs = new ETTaskCompletionSource<FUIFFFAperture>();
			CreateGObjectAsync((go) =>
			{
				tcs.SetResult(ComponentFactory.Create<FUIFFFAperture, GObject>(go, false));
			}
			);
			return tcs.Task;
		}

		public static FUIFFFAperture Create(GObject go)
		{
			return ComponentFactory.Create<FUIFFFAperture, GObject>(go, false);
		}

		public static FUIFFFAperture GetFromPool(GObject go)
		{
			var ui = GObjectHelper.Get<FUIFFFAperture>(go);
			if(ui == null)
			{
				ui = FUIFFFAperture.Create(go);
			}
			ui.isFromFGUIPool = true;
			return ui;
		}

		public void Awake(GObject go)
		{
			if(go == null)
			{
				return;
			}
			this.GObject = go;
			if(string.IsNullOrWhiteSpace(this.Name))
			{
				this.Name = this.Id.ToString();
			}

			self = (GLabel)go;
			GObjectHelper.Add(self, this);
			var com = go.asCom;
			if(com!=null)
			{
				// The frame loader is a named child and t0 a transition of the same component;
				// either missing leaves its field null.
				frame = (GLoader)com.GetChild("frame");
				t0 = com.GetTransition("t0");
			}
		}

		public override void Dispose()
		{
			if(this.IsDisposed)
			{
				return;
			}

			base.Dispose();

			// Unregisters the root so GetFromPool will not hand back this disposed wrapper.
			GObjectHelper.Remove(self);
			self = null;
			frame = null;
			t0 = null;
		}
	}
}
