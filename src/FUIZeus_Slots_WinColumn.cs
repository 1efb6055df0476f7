/*
 * Wraps the "Zeus_Slots_WinColumn" component of the "Slots_Zeus@ZeusGame" package as a column of
 * five FUIZeus_Win_Item cells, win_1 to win_5. CreateInstance builds the GObject synchronously,
 * CreateInstanceAsync builds it through UIPackage's callback, and Create wraps a GObject the
 * caller already has; all three go through ComponentFactory.Create. Awake(go) binds the wrapper to
 * its GObject, registers it in GObjectHelper and wraps the five children by name. GetFromPool
 * relies on that registration to reuse a wrapper, and Dispose unregisters the wrapper and disposes
 * the five items it created.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using ETModel;
using FairyGUI;

namespace ETHotfix
{
	public sealed class FUIZeus_Slots_WinColumn: FUI
	{
		public const string UIPackageName = "Slots_Zeus@ZeusGame";
		public const string UIResName = "Zeus_Slots_WinColumn";
		
		public FairyGUI.GComponent self;
		public FUIZeus_Win_Item win_1;
		public FUIZeus_Win_Item win_2;
		public FUIZeus_Win_Item win_3;
		public FUIZeus_Win_Item win_4;
		public FUIZeus_Win_Item win_5;
		private static FairyGUI.GObject CreateGObject()
		{
			return UIPackage.CreateObject(UIPackageName, UIResName);
		}
		
		private static void CreateGObjectAsync(UIPackage.CreateObjectCallback result)
		{
			UIPackage.CreateObjectAsync(UIPackageName, UIResName, result);
		}

		public static FUIZeus_Slots_WinColumn CreateInstance()
		{
			return ComponentFactory.Create<FUIZeus_Slots_WinColumn, FairyGUI.GObject>(CreateGObject(), false);
		}
		
		/// <summary>
		/// The returned task completes only once UIPackage invokes the callback with the created
		/// object.
		/// </summary>
		public static ETTask<FUIZeus_Slots_WinColumn> CreateInstanceAsync(Entity domain)
		{
			var tcs = new ETTaskCompletionSource<FUIZeus_Slots_WinColumn>();
			CreateGObjectAsync(go =>
            {
				tcs.SetResult(ComponentFactory.Create<FUIZeus_Slots_WinColumn, FairyGUI.GObject>(go, false));
			});
			return tcs.Task;
		}
		public static FUIZeus_Slots_WinColumn Create(FairyGUI.GObject go)
		{
			return ComponentFactory.Create<FUIZeus_Slots_WinColumn, FairyGUI.GObject>(go, false);
		}

		/// <summary>
		/// If Awake has already registered a wrapper for go, that wrapper is returned; otherwise a
		/// new one is built, and in both cases it is flagged as pooled.
		/// </summary>
		public static FUIZeus_Slots_WinColumn GetFromPool(FairyGUI.GObject go)
		{
			var ui = GObjectHelper.Get<FUIZeus_Slots_WinColumn>(go);
			if (ui == null)
			{
				ui = Create(go);
			}
			ui.isFromFGUIPool = true;
			return ui;
		}
		
		public void Awake(FairyGUI.GObject go)
		{
			if (go == null)
			{
				return;
			}
			this.GObject = go;
			// A blank Name is replaced by the Id's text, e.g. Id 1001 gives the Name "1001".
			if (string.IsNullOrWhiteSpace(this.Name))
			{
				this.Name = this.Id.ToString();
            }
            // The cast throws InvalidCastException if go is not a GComponent, before the wrapper
            // is registered.
            this.self = (FairyGUI.GComponent)go;
            GObjectHelper.Add(this.self, this);
			var com = go.asCom;
			if (com != null)
			{
				// Each child gets its own wrapper through Create, which is why Dispose must
				// release all five.
				this.win_1 = FUIZeus_Win_Item.Create(com.GetChild("win_1"));
				this.win_2 = FUIZeus_Win_Item.Create(com.GetChild("win_2"));
				this.win_3 = FUIZeus_Win_Item.Create(com.GetChild("win_3"));
				this.win_4 = FUIZeus_Win_Item.Create(com.GetChild("win_4"));
				this.win_5 = FUIZeus_Win_Item.Create(com.GetChild("win_5"));
			}
        }
		
		public override void Dispose()
		{    
			if(this.IsDisposed)
			{
				return;
			}
			// Base disposal runs first; after that the GObjectHelper entry is removed and the
			// items are disposed one by one.
			base.Dispose();
			GObjectHelper.Remove(this.self);           
			this.self = null;
			this.win_1.Dispose();
			this.win_1 = null;
			this.win_2.Dispose();
			this.win_2 = null;
			this.win_3.Dispose();
			this.win_3 = null;
			this.win_4.Dispose();
			this.win_4 = null;
			this.win_5.Dispose();
			this.win_5 = null;
		} 
    }
}
