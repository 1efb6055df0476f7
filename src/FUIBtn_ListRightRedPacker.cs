/*
 * Wraps the Chat package's Btn_ListRightRedPacker button in an FUI entity with typed references to
 * its "state" controller and two rich-text children. The AwakeSystem forwards the GObject given at
 * creation to the instance Awake. Awake binds the fields and registers the wrapper with
 * GObjectHelper so GetFromPool can find it again. Dispose removes that registration and clears
 * every field.
 */
using FairyGUI;
using ETModel;

namespace ETHotfix
{
	/// <summary>
	/// The framework's awake hook for this type; it hands the creation argument straight to the
	/// instance Awake.
	/// </summary>
	[ObjectSystem]
    public class FUIBtn_ListRightRedPackerAwakeSystem : AwakeSystem<FUIBtn_ListRightRedPacker, FairyGUI.GObject> 
    {
        public override void Awake(FUIBtn_ListRightRedPacker self, FairyGUI.GObject go)
        {
            self.Awake(go);
        }
    }
	public sealed class FUIBtn_ListRightRedPacker : FUI
	{
		public const string UIPackageName = "Chat";
		public const string UIResName = "Btn_ListRightRedPacker";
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
		
		public static FUIBtn_ListRightRedPacker CreateInstance()
		{
			return ComponentFactory.Create<FUIBtn_ListRightRedPacker, FairyGUI.GObject>(CreateGObject());
		}
		
		/// <summary>
		/// The task completes only when FairyGUI invokes the load callback, and its result is a
		/// newly created wrapper around the loaded object.
		/// </summary>
		public static ETTask<FUIBtn_ListRightRedPacker> CreateInstanceAsync(Entity domain)
		{
			ETTaskCompletionSource<FUIBtn_ListRightRedPacker> tcs = new ETTaskCompletionSource<FUIBtn_ListRightRedPacker>();
			CreateGObjectAsync((go) =>
			{
				tcs.SetResult(ComponentFactory.Create<FUIBtn_ListRightRedPacker, FairyGUI.GObject>(go));
			});
			return tcs.Task;
		}
		
		public static FUIBtn_ListRightRedPacker Create(FairyGUI.GObject go)
		{
			return ComponentFactory.Create<FUIBtn_ListRightRedPacker, FairyGUI.GObject>(go);
		}
		
		public static FUIBtn_ListRightRedPacker GetFromPool(FairyGUI.GObject go)
		{
			var ui = GObjectHelper.Get<FUIBtn_ListRightRedPacker>(go);
			if (ui == null)
			{
				ui = Create(go);
			}
			ui.isFromFGUIPool = true;
			return ui;
		}
		
		/// <summary>
		/// A null go leaves every field null. A blank Name defaults to the entity Id as text. The
		/// cast throws if go is not a GButton. Children are bound only when go is a component.
		/// </summary>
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
		
		/// <summary>
		/// The IsDisposed check makes repeated calls no-ops. Base disposal runs before the
		/// GObjectHelper entry is removed and the references are cleared.
		/// </summary>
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
