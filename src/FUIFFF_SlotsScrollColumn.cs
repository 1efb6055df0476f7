/*
 * Holds four wrappers for resources of the Slots_FFF package. Three are scroll columns that differ
 * only in resource name, and each caches a "t0" transition; the fourth is a scroll item that
 * caches an "iconNew" loader and a "mask" graph. Each follows one lifecycle: a static factory
 * creates or wraps the FairyGUI object, then Awake casts it, binds it to the wrapper through
 * GObjectHelper and looks up named parts. Dispose unbinds the object and clears those references.
 * The Awake systems route the factory's Awake event to each instance method.
 */
using System.Collections.Generic;
using ETModel;
using FairyGUI;

namespace ETHotfix
{
	/// <summary>
	/// Wraps the FFF_SlotsScrollColumn resource; the numbered column classes below copy its members
	/// and differ only in UIResName.
	/// </summary>
	public sealed class FUIFFF_SlotsScrollColumn: FUI
	{
		public const string UIPackageName = "Slots_FFF@FFFGame";
		public const string UIResName = "FFF_SlotsScrollColumn";
		public FairyGUI.GComponent self;
		/// <summary>
		/// Transition named "t0" on the column; it stays null if Awake received a null object.
		/// </summary>
		public FairyGUI.Transition t0;
		private static GObject CreateGObject()
		{
			return UIPackage.CreateObject(UIPackageName, UIResName);
		}

		private static void CreateGObjectAsync(UIPackage.CreateObjectCallback result)
		{
			UIPackage.CreateObjectAsync(UIPackageName, UIResName, result);
		}
		
		public static FUIFFF_SlotsScrollColumn CreateInstance()
		{
			return ComponentFactory.Create<FUIFFF_SlotsScrollColumn, GObject>(CreateGObject(), false);
		}
		
		public static ETTask<FUIFFF_SlotsScrollColumn> CreateInstanceAsync(Entity domain)
		{
			ETTaskCompletionSource<FUIFFF_SlotsScrollColumn> tcs = new ETTaskCompletionSource<FUIFFF_SlotsScrollColumn>();
			// The wrapper is built inside the FairyGUI callback, so code awaiting the task resumes
			// only once the object exists and has been wrapped.
			CreateGObjectAsync((go) => { tcs.SetResult(ComponentFactory.Create<FUIFFF_SlotsScrollColumn, GObject>(go, false)); });
			return tcs.Task;
		}

		public static FUIFFF_SlotsScrollColumn Create(GObject go)
		{
			return ComponentFactory.Create<FUIFFF_SlotsScrollColumn, GObject>(go, false);
		}

		public static FUIFFF_SlotsScrollColumn GetFromPool(GObject go)
		{
			// GObjectHelper.Get returns the wrapper an earlier Awake registered for this object;
			// if there is none, Create builds and registers a new one.
			FUIFFF_SlotsScrollColumn fui = GObjectHelper.Get<FUIFFF_SlotsScrollColumn>(go);
			if (fui == null)
			{
				fui = FUIFFF_SlotsScrollColumn.Create(go);
			}
			// The flag is set on both paths, for a reused wrapper as well as a freshly created
			// one.
			fui.isFromFGUIPool = true;
			return fui;
		}

		public void Awake(FairyGUI.GObject go)
		{
			// A null object makes Awake return before any field is set, so self and t0 stay null.
			if (go == null)
			{
				return;
			}
			GObject = go;
			// An empty or whitespace Name is replaced by the entity Id as text, so Id 1024 gives
			// the Name "1024"; a Name that is not blank is kept.
			if (string.IsNullOrWhiteSpace(this.Name))
			{
				this.Name = this.Id.ToString();
			}
			// The explicit cast throws InvalidCastException when the object is not a GComponent.
			self = (FairyGUI.GComponent)go;
			// This binding is what lets GetFromPool map the same GObject back to this wrapper.
			GObjectHelper.Add(self, this);
			var com = go.asCom;
			if (com != null)
			{
				t0 = com.GetTransition("t0");
			}
			
		}
		public override void Dispose()
		{
			// The IsDisposed check turns a second Dispose into a no-op, so the unbinding below
			// runs only once.
			if(this.IsDisposed)
			{
				return;
			}
			base.Dispose();
			// Undoes the GObjectHelper.Add made in Awake for this object.
			GObjectHelper.Remove(self);
			this.self = null;
			t0 = null;
		}
	}



	/// <summary>
	/// Routes the Awake event raised for FUIFFF_SlotsScrollColumn_1 to its instance Awake, passing
	/// along the GObject that was given to the factory.
	/// </summary>
	[ObjectSystem]
	public class FUIFFF_SlotsScrollColumn_1AwakeSystem: AwakeSystem<FUIFFF_SlotsScrollColumn_1, GObject>
	{
		public override void Awake(FUIFFF_SlotsScrollColumn_1 self, FairyGUI.GObject go)
		{
			self.Awake(go);
		}
	}

	/// <summary>
	/// Same shape as FUIFFF_SlotsScrollColumn, but bound to the FFF_SlotsScrollColumn_1 resource.
	/// </summary>
	public sealed class FUIFFF_SlotsScrollColumn_1: FUI
	{
		public const string UIPackageName = "Slots_FFF@FFFGame";
		public const string UIResName = "FFF_SlotsScrollColumn_1";
		public FairyGUI.GComponent self;
		public FairyGUI.Transition t0;
		private static GObject CreateGObject()
		{
			return UIPackage.CreateObject(UIPackageName, UIResName);
		}

		private static void CreateGObjectAsync(UIPackage.CreateObjectCallback result)
		{
			UIPackage.CreateObjectAsync(UIPackageName, UIResName, result);
		}
		
		public static FUIFFF_SlotsScrollColumn_1 CreateInstance()
		{
			return ComponentFactory.Create<FUIFFF_SlotsScrollColumn_1, GObject>(CreateGObject(), false);
		}
		
		public static ETTask<FUIFFF_SlotsScrollColumn_1> CreateInstanceAsync(Entity domain)
		{
			ETTaskCompletionSource<FUIFFF_SlotsScrollColumn_1> tcs = new ETTaskCompletionSource<FUIFFF_SlotsScrollColumn_1>();
			CreateGObjectAsync((go) => { tcs.SetResult(ComponentFactory.Create<FUIFFF_SlotsScrollColumn_1, GObject>(go, false)); });
			return tcs.Task;
		}

		public static FUIFFF_SlotsScrollColumn_1 Create(GObject go)
		{
			return ComponentFactory.Create<FUIFFF_SlotsScrollColumn_1, GObject>(go, false);
		}

		public static FUIFFF_SlotsScrollColumn_1 GetFromPool(GObject go)
		{
			FUIFFF_SlotsScrollColumn_1 fui = GObjectHelper.Get<FUIFFF_SlotsScrollColumn_1>(go);
			if (fui == null)
			{
				fui = FUIFFF_SlotsScrollColumn_1.Create(go);
			}
			fui.isFromFGUIPool = true;
			return fui;
		}

		public void Awake(FairyGUI.GObject go)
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
			self = (FairyGUI.GComponent)go;
			GObjectHelper.Add(self, this);
			var com = go.asCom;
			if (com != null)
			{
				// The transition is found by the fixed name "t0", so each column resource needs a
				// transition with that name for the field to be filled.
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
			this.self = null;
			t0 = null;
		}
	}



	/// <summary>
	/// Routes the Awake event raised for FUIFFF_SlotsScrollColumn_2 to its instance Awake.
	/// </summary>
	[ObjectSystem]
	public class FUIFFF_SlotsScrollColumn_2AwakeSystem: AwakeSystem<FUIFFF_SlotsScrollColumn_2, GObject>
	{
		public override void Awake(FUIFFF_SlotsScrollColumn_2 self, FairyGUI.GObject go)
		{
			self.Awake(go);
		}
	}

	/// <summary>
	/// Same shape as the other columns, but bound to the FFF_SlotsScrollColumn_2 resource.
	/// </summary>
	public sealed class FUIFFF_SlotsScrollColumn_2: FUI
	{
		public const string UIPackageName = "Slots_FFF@FFFGame";
		public const string UIResName = "FFF_SlotsScrollColumn_2";
		public FairyGUI.GComponent self;
		public FairyGUI.Transition t0;
		private static GObject CreateGObject()
		{
			return UIPackage.CreateObject(UIPackageName, UIResName);
		}

		private static void CreateGObjectAsync(UIPackage.CreateObjectCallback result)
		{
			UIPackage.CreateObjectAsync(UIPackageName, UIResName, result);
		}
		
		public static FUIFFF_SlotsScrollColumn_2 CreateInstance()
		{
			return ComponentFactory.Create<FUIFFF_SlotsScrollColumn_2, GObject>(CreateGObject(), false);
		}
		
		public static ETTask<FUIFFF_SlotsScrollColumn_2> CreateInstanceAsync(Entity domain)
		{
			ETTaskCompletionSource<FUIFFF_SlotsScrollColumn_2> tcs = new ETTaskCompletionSource<FUIFFF_SlotsScrollColumn_2>();
			CreateGObjectAsync((go) => { tcs.SetResult(ComponentFactory.Create<FUIFFF_SlotsScrollColumn_2, GObject>(go, false)); });
			return tcs.Task;
		}

		public static FUIFFF_SlotsScrollColumn_2 Create(GObject go)
		{
			return ComponentFactory.Create<FUIFFF_SlotsScrollColumn_2, GObject>(go, false);
		}

		public static FUIFFF_SlotsScrollColumn_2 GetFromPool(GObject go)
		{
			FUIFFF_SlotsScrollColumn_2 fui = GObjectHelper.Get<FUIFFF_SlotsScrollColumn_2>(go);
			if (fui == null)
			{
				fui = FUIFFF_SlotsScrollColumn_2.Create(go);
			}
			fui.isFromFGUIPool = true;
			return fui;
		}

		public void Awake(FairyGUI.GObject go)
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
			self = (FairyGUI.GComponent)go;
			GObjectHelper.Add(self, this);
			var com = go.asCom;
			if (com != null)
			{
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
			this.self = null;
			t0 = null;
		}
	}


	/// <summary>
	/// Routes the Awake event raised for FUIFFF_SlotsScrollItem to its instance Awake.
	/// </summary>
	[ObjectSystem]
	public class FUIFFF_SlotsScrollItemAwakeSystem: AwakeSystem<FUIFFF_SlotsScrollItem, GObject>
	{
		public override void Awake(FUIFFF_SlotsScrollItem self, FairyGUI.GObject go)
		{
			self.Awake(go);
		}
	}

	/// <summary>
	/// Wraps one scroll item, exposing its icon loader and its mask graph.
	/// </summary>
	public sealed class FUIFFF_SlotsScrollItem: FUI
	{
		public const string UIPackageName = "Slots_FFF@FFFGame";
		public const string UIResName = "FFF_SlotsScrollItem";
		public FairyGUI.GComponent self;
		public FairyGUI.GLoader iconNew;
		public FairyGUI.GGraph mask;
		private static GObject CreateGObject()
		{
			return UIPackage.CreateObject(UIPackageName, UIResName);
		}

		private static void CreateGObjectAsync(UIPackage.CreateObjectCallback result)
		{
			UIPackage.CreateObjectAsync(UIPackageName, UIResName, result);
		}
		
		public static FUIFFF_SlotsScrollItem CreateInstance()
		{
			return ComponentFactory.Create<FUIFFF_SlotsScrollItem, GObject>(CreateGObject(), false);
		}
		
		public static ETTask<FUIFFF_SlotsScrollItem> CreateInstanceAsync(Entity domain)
		{
			ETTaskCompletionSource<FUIFFF_SlotsScrollItem> tcs = new ETTaskCompletionSource<FUIFFF_SlotsScrollItem>();
			CreateGObjectAsync((go) => { tcs.SetResult(ComponentFactory.Create<FUIFFF_SlotsScrollItem, GObject>(go, false)); });
			return tcs.Task;
		}

		public static FUIFFF_SlotsScrollItem Create(GObject go)
		{
			return ComponentFactory.Create<FUIFFF_SlotsScrollItem, GObject>(go, false);
		}

		public static FUIFFF_SlotsScrollItem GetFromPool(GObject go)
		{
			FUIFFF_SlotsScrollItem fui = GObjectHelper.Get<FUIFFF_SlotsScrollItem>(go);
			if (fui == null)
			{
				fui = FUIFFF_SlotsScrollItem.Create(go);
			}
			fui.isFromFGUIPool = true;
			return fui;
		}

		public void Awake(FairyGUI.GObject go)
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
			self = (FairyGUI.GComponent)go;
			GObjectHelper.Add(self, this);
			var com = go.asCom;
			if (com != null)
			{
				// Children are found by name and cast explicitly: a missing child gives null,
				// because casting null succeeds, while a child of another type throws.
				iconNew = (FairyGUI.GLoader)com.GetChild("iconNew");
				mask = (FairyGUI.GGraph)com.GetChild("mask");
			}
			
		}
		public override void Dispose()
		{
			if(this.IsDisposed)
			{
				return;
			}
			base.Dispose();
			// Removes the binding before the loader and mask references are cleared; the child
			// objects themselves are not disposed here.
			GObjectHelper.Remove(self);
			this.self = null;
			iconNew = null;
			mask = null;
		}
	}
}
