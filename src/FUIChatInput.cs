/*
 * Wraps the Chat package's ChatInput component: a text input, send, emoji and red-packet buttons,
 * and nested wrappers for the emoji and red-packet selectors. Awake looks up three controllers and
 * the "cd" transition by name, alongside the children. The wrapper is registered with
 * GObjectHelper so GetFromPool returns the same instance for the same GObject. Dispose disposes
 * the two nested selectors and clears all references.
 */
using ETModel;
using FairyGUI;

namespace ETHotfix
{
	[ObjectSystem]
    public class FUIChatInputAwakeSystem : AwakeSystem<FUIChatInput, FairyGUI.GObject> 
    {
        public override void Awake(FUIChatInput self, FairyGUI.GObject go)
        {
            self.Awake(go);
        }
    }
	public sealed class FUIChatInput : FUI
	{
		public const string UIPackageName = "Chat";
		public const string UIResName = "ChatInput";
		public FairyGUI.GComponent self;
		public FairyGUI.Controller ChatType;
		public FairyGUI.Controller EmojiSelectControl;
		public FairyGUI.Controller RedPackerControl;
		public FairyGUI.GTextInput InputBox;
		public FairyGUI.GButton Btn_Send;
		public FUIEmojiSelect EmojiSelect;
		public FairyGUI.GButton Btn_OpenEmoji;
		public FairyGUI.GButton Btn_RedPacker;
		public FUIRedPackerSelect RedPacker;
		/// <summary>
		/// Found with GetTransition rather than GetChild; it stays null until Awake binds a
		/// component.
		/// </summary>
		public FairyGUI.Transition cd;
		private static GObject CreateGObject()
		{
			return UIPackage.CreateObject(UIPackageName,UIResName);
		}
		
		private static void CreateGObjectAsync(UIPackage.CreateObjectCallback result)
		{
			UIPackage.CreateObjectAsync(UIPackageName,UIResName,result);
		}
		
		public static FUIChatInput CreateInstance()
		{
			return ComponentFactory.Create<FUIChatInput, FairyGUI.GObject>(CreateGObject());
		}
		
		/// <summary>
		/// The returned task completes only once FairyGUI's load callback runs, with a new wrapper
		/// around the loaded object.
		/// </summary>
		public static ETTask<FUIChatInput> CreateInstanceAsync(Entity domain)
		{
			ETTaskCompletionSource<FUIChatInput> tcs = new ETTaskCompletionSource<FUIChatInput>();
			CreateGObjectAsync((go) =>
			{
				tcs.SetResult(ComponentFactory.Create<FUIChatInput, FairyGUI.GObject>(go));
			});
			return tcs.Task;
		}
		
		public static FUIChatInput Create(FairyGUI.GObject go)
		{
			return ComponentFactory.Create<FUIChatInput, FairyGUI.GObject>(go);
		}
		
		/// <summary>
		/// Returns the existing wrapper for go or creates one, then flags it as pooled.
		/// </summary>
		public static FUIChatInput GetFromPool(FairyGUI.GObject go)
		{
			var ui = GObjectHelper.Get<FUIChatInput>(go);
			if (ui == null)
			{
				ui = Create(go);
			}
			ui.isFromFGUIPool = true;
			return ui;
		}
		
		/// <summary>
		/// A blank Name is replaced with the entity Id as text. Both selector wrappers are created
		/// immediately, in Awake.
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
				ChatType = goCom.GetController("ChatType");
				EmojiSelectControl = goCom.GetController("EmojiSelectControl");
				RedPackerControl = goCom.GetController("RedPackerControl");
				InputBox = (FairyGUI.GTextInput)goCom.GetChild("InputBox");
				Btn_Send = (FairyGUI.GButton)goCom.GetChild("Btn_Send");
				EmojiSelect = FUIEmojiSelect.Create(goCom.GetChild("EmojiSelect"));
				Btn_OpenEmoji = (FairyGUI.GButton)goCom.GetChild("Btn_OpenEmoji");
				Btn_RedPacker = (FairyGUI.GButton)goCom.GetChild("Btn_RedPacker");
				RedPacker = FUIRedPackerSelect.Create(goCom.GetChild("RedPacker"));
				cd = goCom.GetTransition("cd");
			}
		}
		
		/// <summary>
		/// A second call returns at once because of the IsDisposed check. Only EmojiSelect and
		/// RedPacker are disposed; the other fields are just cleared.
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
			EmojiSelectControl = null;
			RedPackerControl = null;
			InputBox = null;
			Btn_Send = null;
			EmojiSelect.Dispose();
			EmojiSelect = null;
			Btn_OpenEmoji = null;
			Btn_RedPacker = null;
			RedPacker.Dispose();
			RedPacker = null;
			cd = null;
		}
	}
}
