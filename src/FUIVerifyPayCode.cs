/*
 * Wraps the VerifyPayCode window of the GiveGift package: the CloseTipControl controller, a nested
 * FUIWindow_OneButton named BaseWindow, one text input and the main group. Awake, reached through
 * the awake system, binds GObject, names the entity after its Id if needed, registers the wrapper
 * in GObjectHelper and then looks up the children. Dispose undoes the registration, disposes
 * BaseWindow and clears the other references.
 */
using System.Threading.Tasks;
using ETModel;
using FairyGUI;

namespace ETHotfix
{
	[ObjectSystem]
	public class FUIVerifyPayCodeAwakeSystem : AwakeSystem<FUIVerifyPayCode,FairyGUI.GObject>
	{
		public override void Awake(FUIVerifyPayCode self, FairyGUI.GObject go)
		{
			self.Awake(go);
		}
	}
	
	/// <summary>
	/// 生成代码，请勿修改
	/// </summary>
	public sealed class FUIVerifyPayCode : FUI
	{
		public const string UIPackageName = "GiveGift";
		public const string UIResName = "VerifyPayCode";
		public FairyGUI.GComponent self;
		public FairyGUI.Controller CloseTipControl;
		public FUIWindow_OneButton BaseWindow;
		public FairyGUI.GTextInput inputPassWordText;
		public FairyGUI.GGroup main;
		private static FairyGUI.GObject CreateGObject()
		{
			return UIPackage.CreateObject(UIPackageName, UIResName);
		}
		private static void CreateGObjectAsync(UIPackage.CreateObjectCallback result)
		{
			UIPackage.CreateObjectAsync(UIPackageName, UIResName, result);
		}
		public static FUIVerifyPayCode CreateInstance()
		{
			return ComponentFactory.Create<FUIVerifyPayCode, FairyGUI.GObject>(CreateGObject(), false);
		}
		public static ETTask<FUIVerifyPayCode> CreateInstanceAsync(Entity domain)
		{
			var tcs = new ETTaskCompletionSource<FUIVerifyPayCode>();
			CreateGObjectAsync((go) => {tcs.SetResult(ComponentFactory.Create<FUIVerifyPayCode, FairyGUI.GObject>(go, false));});
			return tcs.Task;
		}
		public static FUIVerifyPayCode Create(FairyGUI.GObject go)
		{
			return ComponentFactory.Create<FUIVerifyPayCode,FairyGUI.GObject>(go, false);
		}
		/// <summary>
		/// Looks for a wrapper already registered for go and creates one only when none exists; it
		/// marks the result as coming from the pool either way.
		/// </summary>
		public static FUIVerifyPayCode GetFromPool(FairyGUI.GObject go)
		{
			var fui = GObjectHelper.Get<FUIVerifyPayCode>(go);
			
			if (fui == null)
			{
				fui = Create(go);
			}
			fui.isFromFGUIPool = true;
			return fui;
		}

		public void Awake(FairyGUI.GObject go)
		{
			// A null object leaves the wrapper unbound, with no GObject, no registration and no
			// children.
			if (go == null)
			{
				return;
			}
			this.GObject = go;
			if (string.IsNullOrWhiteSpace(this.Name))
			{
				this.Name = this.Id.ToString();
			}
			this.self = (FairyGUI.GComponent)go;
			GObjectHelper.Add(self, this);
			var com = go.asCom;
			if (com != null)
			{
				this.CloseTipControl = com.GetController("CloseTipControl");
				this.BaseWindow = FUIWindow_OneButton.Create(com.GetChild("BaseWindow"));
				this.inputPassWordText = (FairyGUI.GTextInput)com.GetChild("inputPassWordText");
				this.main = (FairyGUI.GGroup)com.GetChild("main");
			}
		}
		
		public override void Dispose()
		{
			if (this.IsDisposed)
			{
				return;
			}
			
			base.Dispose();
			GObjectHelper.Remove(self);
			this.self = null;
			this.CloseTipControl = null;
			// BaseWindow is a nested FUI that this wrapper created in Awake, so it is disposed
			// here rather than just dereferenced.
			this.BaseWindow.Dispose();
			this.BaseWindow = null;
			this.inputPassWordText = null;
			this.main = null;
		}
	}
}
