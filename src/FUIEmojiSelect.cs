/*
 * Wraps the Chat package's EmojiSelect component, whose only bound child is the GList named
 * "list". The AwakeSystem passes the creation GObject to Awake, which records it, names the
 * entity, registers it with GObjectHelper and looks up the list. Dispose removes the registration
 * and clears both references.
 */
using ETModel;
using FairyGUI;

namespace ETHotfix
{
	[ObjectSystem]
    public class FUIEmojiSelectAwakeSystem : AwakeSystem<FUIEmojiSelect, FairyGUI.GObject> 
    {
        public override void Awake(FUIEmojiSelect self, FairyGUI.GObject go)
        {
            self.Awake(go);
        }
    }
	public sealed class FUIEmojiSelect : FUI
	{
		public const string UIPackageName = "Chat";
		public const string UIResName = "EmojiSelect";
		public FairyGUI.GComponent self;
		public FairyGUI.GList list;
		private static GObject CreateGObject()
		{
			return UIPackage.CreateObject(UIPackageName,UIResName);
		}
		
		private static void CreateGObjectAsync(UIPackage.CreateObjectCallback result)
		{
			UIPackage.CreateObjectAsync(UIPackageName,UIResName,result);
		}
		
		public static FUIEmojiSelect CreateInstance()
		{
			return ComponentFactory.Create<FUIEmojiSelect, FairyGUI.GObject>(CreateGObject());
		}
		
		/// <summary>
		/// FairyGUI's load callback completes the returned task with a newly created wrapper.
		/// </summary>
		public static ETTask<FUIEmojiSelect> CreateInstanceAsync(Entity domain)
		{
			ETTaskCompletionSource<FUIEmojiSelect> tcs = new ETTaskCompletionSource<FUIEmojiSelect>();
			CreateGObjectAsync((go) =>
			{
				tcs.SetResult(ComponentFactory.Create<FUIEmojiSelect, FairyGUI.GObject>(go));
			});
			return tcs.Task;
		}
		
		public static FUIEmojiSelect Create(FairyGUI.GObject go)
		{
			return ComponentFactory.Create<FUIEmojiSelect, FairyGUI.GObject>(go);
		}
		
		/// <summary>
		/// Looks up the wrapper already attached to go, creates one when absent, and marks it as
		/// pooled.
		/// </summary>
		public static FUIEmojiSelect GetFromPool(FairyGUI.GObject go)
		{
			var ui = GObjectHelper.Get<FUIEmojiSelect>(go);
			if (ui == null)
			{
				ui = Create(go);
			}
			ui.isFromFGUIPool = true;
			return ui;
		}
		
		/// <summary>
		/// With a null go nothing is bound. With a go that is not a component, list stays null.
		/// </summary>
		public void Awake(FairyGUI.GObject go)
		{
			if (go == null)
			{
				return;
			}
			GObject = go;
			if(string.IsNullOrWhiteSpace(Name)) Name=this.Id.ToString();
			self = (FairyGUI.GComponent)go;
			GObjectHelper.Add(self, this);
			var goCom = go.asCom;
			if (goCom != null)
			{
				list = (FairyGUI.GList)goCom.GetChild("list");
			}
		}
		
		/// <summary>
		/// Repeated calls do nothing after the first.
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
			list = null;
		}
	}
}
