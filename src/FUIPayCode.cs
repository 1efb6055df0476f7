/*
 * Wraps the PayCode screen of the GiveGift package: the State controller, a nested
 * FUIWindowFill_Button named No_Pwd, four buttons and the Have_Set group. The static factories
 * create the FairyGUI object or reuse one, and ComponentFactory's awake event runs Awake through
 * the awake system. Awake first registers this wrapper in GObjectHelper, so the object maps back
 * to it, then resolves the children by name. Dispose clears that mapping, disposes the nested
 * No_Pwd wrapper and nulls the rest.
 */
using System.Threading.Tasks;
using ETModel;
using FairyGUI;

namespace ETHotfix
{
	[ObjectSystem]
	public class FUIPayCodeAwakeSystem : AwakeSystem<FUIPayCode,FairyGUI.GObject>
	{
		public override void Awake(FUIPayCode self, FairyGUI.GObject go)
		{
			self.Awake(go);
		}
	}
	
	/// <summary>
	/// 生成代码，请勿修改
	/// </summary>
	public sealed class FUIPayCode : FUI
	{
		public const string UIPackageName = "GiveGift";
		public const string UIResName = "PayCode";
		public FairyGUI.GComponent self;
		public FairyGUI.Controller State;
		public FUIWindowFill_Button No_Pwd;
		public FairyGUI.GButton Btn_VerifyState;
		public FairyGUI.GButton Btn_ChangeState;
		public FairyGUI.GButton Btn_ChangePwd;
		public FairyGUI.GButton Btn_ClosePwd;
		public FairyGUI.GGroup Have_Set;
		private static FairyGUI.GObject CreateGObject()
		{
			return UIPackage.CreateObject(UIPackageName, UIResName);
		}
		private static void CreateGObjectAsync(UIPackage.CreateObjectCallback result)
		{
			UIPackage.CreateObjectAsync(UIPackageName, UIResName, result);
		}
		public static FUIPayCode CreateInstance()
		{
			return ComponentFactory.Create<FUIPayCode, FairyGUI.GObject>(CreateGObject(), false);
		}
		public static ETTask<FUIPayCode> CreateInstanceAsync(Entity domain)
		{
			var tcs = new ETTaskCompletionSource<FUIPayCode>();
			CreateGObjectAsync((go) => {tcs.SetResult(ComponentFactory.Create<FUIPayCode, FairyGUI.GObject>(go, false));});
			return tcs.Task;
		}
		public static FUIPayCode Create(FairyGUI.GObject go)
		{
			return ComponentFactory.Create<FUIPayCode,FairyGUI.GObject>(go, false);
		}
		public static FUIPayCode GetFromPool(FairyGUI.GObject go)
		{
			var fui = GObjectHelper.Get<FUIPayCode>(go);
			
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
			// Casting to GComponent throws InvalidCastException when go is some other GObject
			// type.
			this.self = (FairyGUI.GComponent)go;
			GObjectHelper.Add(self, this);
			var com = go.asCom;
			if (com != null)
			{
				this.State = com.GetController("State");
				// No_Pwd gets its own FUI wrapper instead of a plain cast, which is why Dispose
				// has to dispose it separately.
				this.No_Pwd = FUIWindowFill_Button.Create(com.GetChild("No_Pwd"));
				this.Btn_VerifyState = (FairyGUI.GButton)com.GetChild("Btn_VerifyState");
				this.Btn_ChangeState = (FairyGUI.GButton)com.GetChild("Btn_ChangeState");
				this.Btn_ChangePwd = (FairyGUI.GButton)com.GetChild("Btn_ChangePwd");
				this.Btn_ClosePwd = (FairyGUI.GButton)com.GetChild("Btn_ClosePwd");
				this.Have_Set = (FairyGUI.GGroup)com.GetChild("Have_Set");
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
			this.State = null;
			// No_Pwd is disposed before its field is nulled; clearing the field alone would leave
			// that nested wrapper undisposed.
			this.No_Pwd.Dispose();
			this.No_Pwd = null;
			this.Btn_VerifyState = null;
			this.Btn_ChangeState = null;
			this.Btn_ChangePwd = null;
			this.Btn_ClosePwd = null;
			this.Have_Set = null;
		}
	}
}
