/*
 * Wraps the "Zeus_Win_Item" component, which holds two movie clips named boom and kuang, a Gold
 * text field, and the PlayWin_Kuang and PlayWin_Gold transitions. FUIZeus_Slots_WinColumn creates
 * these wrappers through Create from its existing children. The AwakeSystem passes the GObject to
 * Awake, which registers the wrapper in GObjectHelper and caches the children and transitions by
 * name. Dispose removes the registration and only clears the cached references, because none of
 * them is a wrapper of its own.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using ETModel;
using FairyGUI;

namespace ETHotfix
{
	[ObjectSystem]
	public class FUIZeus_Win_ItemAwakeSystem : AwakeSystem<FUIZeus_Win_Item, FairyGUI.GObject>
	{
		/// <summary>
		/// Forwards the awake argument unchanged to the instance's Awake.
		/// </summary>
		public override void Awake(FUIZeus_Win_Item self, FairyGUI.GObject go)
		{
			self.Awake(go);
		}
	}
	
	public sealed class FUIZeus_Win_Item: FUI
	{
		public const string UIPackageName = "Slots_Zeus@ZeusGame";
		public const string UIResName = "Zeus_Win_Item";
		
		public FairyGUI.GComponent self;
		public FairyGUI.GMovieClip boom;
		public FairyGUI.GMovieClip kuang;
		public FairyGUI.GTextField Gold;
		public FairyGUI.Transition PlayWin_Kuang;
		public FairyGUI.Transition PlayWin_Gold;
		private static FairyGUI.GObject CreateGObject()
		{
			return UIPackage.CreateObject(UIPackageName, UIResName);
		}
		
		private static void CreateGObjectAsync(UIPackage.CreateObjectCallback result)
		{
			UIPackage.CreateObjectAsync(UIPackageName, UIResName, result);
		}

		public static FUIZeus_Win_Item CreateInstance()
		{
			return ComponentFactory.Create<FUIZeus_Win_Item, FairyGUI.GObject>(CreateGObject(), false);
		}
		
		/// <summary>
		/// The task is resolved inside UIPackage's creation callback, not before.
		/// </summary>
		public static ETTask<FUIZeus_Win_Item> CreateInstanceAsync(Entity domain)
		{
			var tcs = new ETTaskCompletionSource<FUIZeus_Win_Item>();
			CreateGObjectAsync(go =>
            {
				tcs.SetResult(ComponentFactory.Create<FUIZeus_Win_Item, FairyGUI.GObject>(go, false));
			});
			return tcs.Task;
		}
		public static FUIZeus_Win_Item Create(FairyGUI.GObject go)
		{
			return ComponentFactory.Create<FUIZeus_Win_Item, FairyGUI.GObject>(go, false);
		}

		/// <summary>
		/// Returns the wrapper already registered for go, or a newly created one, and flags it as
		/// pooled in either case.
		/// </summary>
		public static FUIZeus_Win_Item GetFromPool(FairyGUI.GObject go)
		{
			var ui = GObjectHelper.Get<FUIZeus_Win_Item>(go);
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
			// A blank Name is filled with the Id's text, e.g. Id 300 gives "300".
			if (string.IsNullOrWhiteSpace(this.Name))
			{
				this.Name = this.Id.ToString();
            }
            this.self = (FairyGUI.GComponent)go;
            // Registering here is what makes a later GetFromPool on the same GObject return this
            // wrapper.
            GObjectHelper.Add(this.self, this);
			var com = go.asCom;
			if (com != null)
			{
				// A missing child leaves the field null, while a child of another type makes the
				// cast throw.
				this.boom = (FairyGUI.GMovieClip)com.GetChild("boom");
				this.kuang = (FairyGUI.GMovieClip)com.GetChild("kuang");
				this.Gold = (FairyGUI.GTextField)com.GetChild("Gold");
				this.PlayWin_Kuang = com.GetTransition("PlayWin_Kuang");
				this.PlayWin_Gold = com.GetTransition("PlayWin_Gold");
			}
        }
		
		public override void Dispose()
		{    
			if(this.IsDisposed)
			{
				return;
			}
			// Base disposal runs before unregistering; the remaining fields are only nulled, not
			// disposed.
			base.Dispose();
			GObjectHelper.Remove(this.self);           
			this.self = null;
			this.boom = null;
			this.kuang = null;
			this.Gold = null;
			this.PlayWin_Kuang = null;
			this.PlayWin_Gold = null;
		} 
    }
}
