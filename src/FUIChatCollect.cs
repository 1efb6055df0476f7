/*
 * Wraps the Chat package's ChatCollect button, binding its "ChatType" controller and building a
 * nested FUIItem_CollectChat wrapper for the child named Item_1. The AwakeSystem passes the
 * creation GObject to Awake, which records it, registers the wrapper with GObjectHelper and binds
 * the children. Dispose removes the registration, disposes the nested item and clears the fields.
 */
using ETModel;
using FairyGUI;

namespace ETHotfix
{
	[ObjectSystem]
    public class FUIChatCollectAwakeSystem : AwakeSystem<FUIChatCollect, FairyGUI.GObject> 
    {
        public override void Awake(FUIChatCollect self, FairyGUI.GObject go)
        {
            self.Awake(go);
        }
    }
	public sealed class FUIChatCollect : FUI
	{
		public const string UIPackageName = "Chat";
		public const string UIResName = "ChatCollect";
		public FairyGUI.GButton self;
		public FairyGUI.Controller ChatType;
		public FUIItem_CollectChat Item_1;
		private static GObject CreateGObject()
		{
			return UIPackage.CreateObject(UIPackageName,UIResName);
		}
		
		private static void CreateGObjectAsync(UIPackage.CreateObjectCallback result)
		{
			UIPackage.CreateObjectAsync(UIPackageName,UIResName,result);
		}
		
		public static FUIChatCollect CreateInstance()
		{
			return ComponentFactory.Create<FUIChatCollect, FairyGUI.GObject>(CreateGObject());
		}
		
		/// <summary>
		/// Completes the returned task from FairyGUI's load callback with a new wrapper around the
		/// loaded object.
		/// </summary>
		public static ETTask<FUIChatCollect> CreateInstanceAsync(Entity domain)
		{
			ETTaskCompletionSource<FUIChatCollect> tcs = new ETTaskCompletionSource<FUIChatCollect>();
			CreateGObjectAsync((go) =>
			{
				tcs.SetResult(ComponentFactory.Create<FUIChatCollect, FairyGUI.GObject>(go));
			});
			return tcs.Task;
		}
		
		public static FUIChatCollect Create(FairyGUI.GObject go)
		{
			return ComponentFactory.Create<FUIChatCollect, FairyGUI.GObject>(go);
		}
		
		public static FUIChatCollect GetFromPool(FairyGUI.GObject go)
		{
			var ui = GObjectHelper.Get<FUIChatCollect>(go);
			if (ui == null)
			{
				ui = Create(go);
			}
			ui.isFromFGUIPool = true;
			return ui;
		}
		
		/// <summary>
		/// A null go skips all binding. The cast to GButton throws for any other object type.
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
				ChatType = goCom.GetController("ChatType");
				Item_1 = FUIItem_CollectChat.Create(goCom.GetChild("Item_1"));
			}
		}
		
		/// <summary>
		/// Item_1 is disposed before being cleared because it is a separate entity created in
		/// Awake.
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
			ChatType = null;
			Item_1.Dispose();
			Item_1 = null;
		}
	}
}
