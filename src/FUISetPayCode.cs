/*
 * Wraps the SetPayCode window of the GiveGift package: a nested FUIWindow_OneButton named
 * BaseWindow, two text inputs and the main group. The awake system sends ComponentFactory's awake
 * event to Awake, which binds GObject, registers the wrapper in GObjectHelper and resolves the
 * children by name. The factories either build the FairyGUI object synchronously, wait for
 * FairyGUI's asynchronous callback, or wrap an object that already exists. Dispose reverses the
 * registration and disposes BaseWindow.
 */
using System.Threading.Tasks;
using ETModel;
using FairyGUI;

namespace ETHotfix
{
	[ObjectSystem]
	public class FUISetPayCodeAwakeSystem : AwakeSystem<FUISetPayCode,FairyGUI.GObject>
	{
		public override void Awake(FUISetPayCode self, FairyGUI.GObject go)
		{
			self.Awake(go);
		}
	}
	
	/// <summary>
	/// 生成代码，请勿修改
	/// </summary>
	public sealed class FUISetPayCode : FUI
	{
		public const string UIPackageName = "GiveGift";
		public const string UIResName = "SetPayCode";
		public FairyGUI.GComponent self;
		public FUIWindow_OneButton BaseWindow;
		public FairyGUI.GTextInput inputPassWordText;
		public FairyGUI.GTextInput surePassWordText;
		public FairyGUI.GGroup main;
		private static FairyGUI.GObject CreateGObject()
		{
			return UIPackage.CreateObject(UIPackageName, UIResName);
		}
		private static void CreateGObjectAsync(UIPackage.CreateObjectCallback result)
		{
			UIPackage.CreateObjectAsync(UIPackageName, UIResName, result);
		}
		public static FUISetPayCode CreateInstance()
		{
			return ComponentFactory.Create<FUISetPayCode, FairyGUI.GObject>(CreateGObject(), false);
		}
		public static ETTask<FUISetPayCode> CreateInstanceAsync(Entity domain)
		{
			// SetResult runs inside the FairyGUI callback, so the returned task stays pending
			// until the object has been created.
			var tcs = new ETTaskCompletionSource<FUISetPayCode>();
			CreateGObjectAsync((go) => {tcs.SetResult(ComponentFactory.Create<FUISetPayCode, FairyGUI.GObject>(go, false));});
			return tcs.Task;
		}
		public static FUISetPayCode Create(FairyGUI.GObject go)
		{
			return ComponentFactory.Create<FUISetPayCode,FairyGUI.GObject>(go, false);
		}
		public static FUISetPayCode GetFromPool(FairyGUI.GObject go)
		{
			var fui = GObjectHelper.Get<FUISetPayCode>(go);
			
			if (fui == null)
			{
				fui = Create(go);
			}
			fui.isFromFGUIPool = true;
			return fui;
		}

		public void Awake(FairyGUI.GObject go)
		{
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
				// BaseWindow becomes its own FUI wrapper around the named child; this wrapper owns
				// it and disposes it later.
				this.BaseWindow = FUIWindow_OneButton.Create(com.GetChild("BaseWindow"));
				this.inputPassWordText = (FairyGUI.GTextInput)com.GetChild("inputPassWordText");
				this.surePassWordText = (FairyGUI.GTextInput)com.GetChild("surePassWordText");
				this.main = (FairyGUI.GGroup)com.GetChild("main");
			}
		}
		
		public override void Dispose()
		{
			if (this.IsDisposed)
			{
				return;
			}
			
			// Base disposal runs first while self still holds the object, so Remove can unregister
			// the right entry.
			base.Dispose();
			GObjectHelper.Remove(self);
			this.self = null;
			this.BaseWindow.Dispose();
			this.BaseWindow = null;
			this.inputPassWordText = null;
			this.surePassWordText = null;
			this.main = null;
		}
	}
}
