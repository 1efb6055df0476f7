/*
 * Wraps the Chat package's Btn_ListLeftRedPacker button in an FUI entity that holds typed
 * references to its "state" controller and its ChatText and stateText rich-text children. Every
 * creation path hands a GObject to ComponentFactory. Awake binds the fields and registers the
 * wrapper with GObjectHelper, and Dispose removes that registration and clears the fields.
 */
using FairyGUI;
using ETModel;

namespace ETHotfix
{
	public sealed class FUIBtn_ListLeftRedPacker : FUI
	{
		public const string UIPackageName = "Chat";
		public const string UIResName = "Btn_ListLeftRedPacker";
		/// <summary>
		/// Set only by Awake, and only when the GObject passed in is not null; the cast means it
		/// holds the same object as the base GObject.
		/// </summary>
		public FairyGUI.GButton self;
		public FairyGUI.Controller state;
		public FairyGUI.GRichTextField ChatText;
		public FairyGUI.GRichTextField stateText;
		private static GObject CreateGObject()
		{
			return UIPackage.CreateObject(UIPackageName,UIResName);
		}
		
		private static void CreateGObjectAsync(UIPackage.CreateObjectCallback result)
		{
			UIPackage.CreateObjectAsync(UIPackageName,UIResName,result);
		}
		
		public static FUIBtn_ListLeftRedPacker CreateInstance()
		{
			return ComponentFactory.Create<FUIBtn_ListLeftRedPacker, FairyGUI.GObject>(CreateGObject());
		}
		
		/// <summary>
		/// Turns FairyGUI's callback-based load into an ETTask, which completes only when the
		/// callback fires, with a new wrapper around the loaded object.
		/// </summary>
		public static ETTask<FUIBtn_ListLeftRedPacker> CreateInstanceAsync(Entity domain)
		{
			ETTaskCompletionSource<FUIBtn_ListLeftRedPacker> tcs = new ETTaskCompletionSource<FUIBtn_ListLeftRedPacker>();
			CreateGObjectAsync((go) =>
			{
				tcs.SetResult(ComponentFactory.Create<FUIBtn_ListLeftRedPacker, FairyGUI.GObject>(go));
			});
			return tcs.Task;
		}
		
		public static FUIBtn_ListLeftRedPacker Create(FairyGUI.GObject go)
		{
			return ComponentFactory.Create<FUIBtn_ListLeftRedPacker, FairyGUI.GObject>(go);
		}
		
		/// <summary>
		/// Returns the wrapper already registered for go, or creates one if none exists; in both
		/// cases it is flagged as coming from the FairyGUI pool.
		/// </summary>
		public static FUIBtn_ListLeftRedPacker GetFromPool(FairyGUI.GObject go)
		{
			var ui = GObjectHelper.Get<FUIBtn_ListLeftRedPacker>(go);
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
			GObject = go;
			if(string.IsNullOrWhiteSpace(Name)) Name=this.Id.ToString();
			self = (FairyGUI.GButton)go;
			GObjectHelper.Add(self, this);
			var goCom = go.asCom;
			if (goCom != null)
			{
				state = goCom.GetController("state");
				ChatText = (FairyGUI.GRichTextField)goCom.GetChild("ChatText");
				stateText = (FairyGUI.GRichTextField)goCom.GetChild("stateText");
			}
		}
		
		public override void Dispose()
		{
			if (IsDisposed)
			{
				return;
			}
			base.Dispose();
			
			GObjectHelper.Remove(self);
			self = null;
			state = null;
			ChatText = null;
			stateText = null;
		}
	}
}
