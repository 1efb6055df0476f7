/*
 * Wraps the help content component of the same package in an entity. It binds a nested wrapper for
 * the YaFen child and keeps the list as a plain FairyGUI reference. Creation through
 * ComponentFactory reaches Awake via the awake system here, and Awake registers the component with
 * GObjectHelper so GetFromPool can return the same wrapper later. Dispose removes that entry,
 * disposes the nested wrapper and drops the list reference.
 */
namespace ETHotfix
{
    [ETModel.ObjectSystem]
    public class FUIBncfHelp_ContentAwakeSystem : AwakeSystem<FUIBncfHelp_Content, FairyGUI.GObject>
    {
        public override void Awake(FUIBncfHelp_Content self, FairyGUI.GObject go)
        {
            self.Awake(go);
        }
    }
	
	public sealed class FUIBncfHelp_Content: FUI
	{
		/// <summary>
		/// This is the same package as the screen that builds this wrapper from its child named
		/// help.
		/// </summary>
		public const string UIPackageName = "fish_bncf@BncfBaiKe";
		public const string UIResName = "BncfHelp_Content";

		public FairyGUI.GComponent self;
		public FUIFishYaFenLimit YaFen;
		public FairyGUI.GList list;

		private static FairyGUI.GObject CreateGObject()
		{
			return FairyGUI.UIPackage.CreateObject(UIPackageName, UIResName);
		}
		
		private static void CreateGObjectAsync(FairyGUI.UIPackage.CreateObjectCallback result)
		{
			FairyGUI.UIPackage.CreateObjectAsync(UIPackageName, UIResName, result);
		}
		
		public static FUIBncfHelp_Content CreateInstance()
		{
			return ComponentFactory.Create<FUIBncfHelp_Content, FairyGUI.GObject>(CreateGObject());
		}
		
		public static ETModel.ETTask<FUIBncfHelp_Content> CreateInstanceAsync(Entity domain)
		{
			ETModel.ETTaskCompletionSource<FUIBncfHelp_Content> tcs = new ETModel.ETTaskCompletionSource<FUIBncfHelp_Content>();
			CreateGObjectAsync(go =>
			{
				tcs.SetResult(ComponentFactory.Create<FUIBncfHelp_Content, FairyGUI.GObject>(go));
			});
			return tcs.Task;
		}
		
		public static FUIBncfHelp_Content Create(FairyGUI.GObject go)
		{
			return ComponentFactory.Create<FUIBncfHelp_Content, FairyGUI.GObject>(go);
		}
		
		public static FUIBncfHelp_Content GetFromPool(FairyGUI.GObject go)
		{
			var fui = GObjectHelper.Get<FUIBncfHelp_Content>(go);
			if (fui == null)
			{
				fui = Create(go);
			}
			// The flag is set on both the reused wrapper and a newly created one.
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
			if (string.IsNullOrWhiteSpace(Name))
			{
				Name = Id.ToString();
			}
			this.self = (FairyGUI.GComponent)go;
			GObjectHelper.Add(this.self, this);
			
			var com = go.asCom;
			if (com != null)
			{
				this.YaFen = FUIFishYaFenLimit.Create(com.GetChild("YaFen"));
				// If the child exists but is not a GList, this cast throws; if the child is
				// missing, list stays null.
				this.list = (FairyGUI.GList)com.GetChild("list");
			}
		}
		
		public override void Dispose()
		{
			if (this.IsDisposed)
			{
				return;
			}
			base.Dispose();
			GObjectHelper.Remove(this.self);
			this.self = null;
			this.YaFen.Dispose();
			this.YaFen = null;
			// Only the reference is dropped here; unlike YaFen, the list is not disposed.
			this.list = null;

		}
	}
}
