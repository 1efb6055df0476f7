/*
 * Wraps the "Zeus_Win" component as six FUIZeus_Slots_WinColumn children, colum_1 to colum_6, and
 * each column wraps five FUIZeus_Win_Item cells, so one instance owns 6 × 5 = 30 item wrappers.
 * Its AwakeSystem hands the GObject to Awake, which registers the wrapper in GObjectHelper and
 * wraps the columns by name. Creation goes through ComponentFactory.Create, using a package object
 * built synchronously, one built asynchronously, or one supplied by the caller. Dispose
 * unregisters the wrapper and disposes each column, and each column's own Dispose releases its
 * five items.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using ETModel;
using FairyGUI;

namespace ETHotfix
{
	[ObjectSystem]
	public class FUIZeus_WinAwakeSystem : AwakeSystem<FUIZeus_Win, FairyGUI.GObject>
	{
		/// <summary>
		/// Forwards the awake argument to the instance's Awake without changing it.
		/// </summary>
		public override void Awake(FUIZeus_Win self, FairyGUI.GObject go)
		{
			self.Awake(go);
		}
	}
	
	public sealed class FUIZeus_Win: FUI
	{
		public const string UIPackageName = "Slots_Zeus@ZeusGame";
		public const string UIResName = "Zeus_Win";
		
		public FairyGUI.GComponent self;
		public FUIZeus_Slots_WinColumn colum_1;
		public FUIZeus_Slots_WinColumn colum_2;
		public FUIZeus_Slots_WinColumn colum_3;
		public FUIZeus_Slots_WinColumn colum_4;
		public FUIZeus_Slots_WinColumn colum_5;
		public FUIZeus_Slots_WinColumn colum_6;
		private static FairyGUI.GObject CreateGObject()
		{
			return UIPackage.CreateObject(UIPackageName, UIResName);
		}
		
		private static void CreateGObjectAsync(UIPackage.CreateObjectCallback result)
		{
			UIPackage.CreateObjectAsync(UIPackageName, UIResName, result);
		}

		public static FUIZeus_Win CreateInstance()
		{
			return ComponentFactory.Create<FUIZeus_Win, FairyGUI.GObject>(CreateGObject(), false);
		}
		
		/// <summary>
		/// Completes the task from UIPackage's creation callback, so awaiting it waits for the
		/// object to be built.
		/// </summary>
		public static ETTask<FUIZeus_Win> CreateInstanceAsync(Entity domain)
		{
			var tcs = new ETTaskCompletionSource<FUIZeus_Win>();
			CreateGObjectAsync(go =>
            {
				tcs.SetResult(ComponentFactory.Create<FUIZeus_Win, FairyGUI.GObject>(go, false));
			});
			return tcs.Task;
		}
		public static FUIZeus_Win Create(FairyGUI.GObject go)
		{
			return ComponentFactory.Create<FUIZeus_Win, FairyGUI.GObject>(go, false);
		}

		/// <summary>
		/// Reuses the wrapper that Awake registered for go, or creates one if there is none, and
		/// flags the result as pooled.
		/// </summary>
		public static FUIZeus_Win GetFromPool(FairyGUI.GObject go)
		{
			var ui = GObjectHelper.Get<FUIZeus_Win>(go);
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
			// An empty or whitespace Name becomes the Id as text, e.g. Id 7 gives "7".
			if (string.IsNullOrWhiteSpace(this.Name))
			{
				this.Name = this.Id.ToString();
            }
            // The GObject must be a GComponent; if it is not, the cast throws before registration.
            this.self = (FairyGUI.GComponent)go;
            GObjectHelper.Add(this.self, this);
			var com = go.asCom;
			if (com != null)
			{
				// Creating each column wrapper also wraps that column's five items, so this block
				// builds the whole 30-cell tree.
				this.colum_1 = FUIZeus_Slots_WinColumn.Create(com.GetChild("colum_1"));
				this.colum_2 = FUIZeus_Slots_WinColumn.Create(com.GetChild("colum_2"));
				this.colum_3 = FUIZeus_Slots_WinColumn.Create(com.GetChild("colum_3"));
				this.colum_4 = FUIZeus_Slots_WinColumn.Create(com.GetChild("colum_4"));
				this.colum_5 = FUIZeus_Slots_WinColumn.Create(com.GetChild("colum_5"));
				this.colum_6 = FUIZeus_Slots_WinColumn.Create(com.GetChild("colum_6"));
			}
        }
		
		public override void Dispose()
		{    
			if(this.IsDisposed)
			{
				return;
			}
			// Base disposal comes first, then the GObjectHelper entry is removed.
			base.Dispose();
			GObjectHelper.Remove(this.self);           
			this.self = null;
			// Disposing a column cascades to its five items, so these six calls release the whole
			// grid.
			this.colum_1.Dispose();
			this.colum_1 = null;
			this.colum_2.Dispose();
			this.colum_2 = null;
			this.colum_3.Dispose();
			this.colum_3 = null;
			this.colum_4.Dispose();
			this.colum_4 = null;
			this.colum_5.Dispose();
			this.colum_5 = null;
			this.colum_6.Dispose();
			this.colum_6 = null;
		} 
    }
}
