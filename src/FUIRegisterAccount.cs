/*
 * Wraps the RegisterAccount resource of the Account package in an ET component. It binds two
 * controllers, a BaseWindow wrapper and twelve FairyGUI children: four text inputs, four buttons,
 * one text field and three groups. All four factory methods end in ComponentFactory.Create with a
 * GObject, which runs the awake system and thus Awake. Awake registers the wrapper with
 * GObjectHelper, which is the link GetFromPool reads. Dispose unregisters the object, disposes
 * BaseWindow and drops the other references.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using UnityEngine;
using FairyGUI;
using ETModel;
namespace ETHotfix
{
	/// <summary>
	/// The framework calls this when a FUIRegisterAccount is created with a GObject, forwarding it
	/// to Awake.
	/// </summary>
	[ObjectSystem]
	public class FUIRegisterAccountAwakeSystem : AwakeSystem<FUIRegisterAccount, GObject>
	{
		public override void Awake(FUIRegisterAccount self, GObject go)
		{
			self.Awake(go);
		}
	}
    ///<Summary>
    /// Generate from FairyGUI
    ///</Summary>
    public sealed class FUIRegisterAccount : FUI
    {
        public const string UIPackageName = "Account";
        public const string UIResName = "RegisterAccount";

        public FairyGUI.GComponent self;
        public FairyGUI.Controller VerifyControl;
        public FairyGUI.Controller countryCodeControl;
        public ETHotfix.FUIWindow_OneButton BaseWindow;
        public FairyGUI.GTextInput inputverifyCodeText;
        public FairyGUI.GButton sendVerifyCodeButton;
        public FairyGUI.GButton countDownButton;
        public FairyGUI.GTextField countryCodeText;
        public FairyGUI.GTextInput inputPhoneNumText;
        public FairyGUI.GGroup verifyPhoneGroup;
        public FairyGUI.GTextInput inputPassWordText;
        public FairyGUI.GTextInput surePassWordText;
        public FairyGUI.GGroup setPassWordGroup;
        public FairyGUI.GButton Btn_FBKeFu;
        public FairyGUI.GButton registerOverButton;
        public FairyGUI.GGroup main;

        /// <summary>
        /// Builds the object synchronously from the package and resource names above.
        /// </summary>
        private static GObject CreateGObject()
        {
            return UIPackage.CreateObject(UIPackageName, UIResName);
        }

        private static void CreateGObjectAsync(UIPackage.CreateObjectCallback result)
        {
            UIPackage.CreateObjectAsync(UIPackageName, UIResName, result);
        }

        public static FUIRegisterAccount CreateInstance()
        {
            return ComponentFactory.Create<FUIRegisterAccount, GObject>(CreateGObject(), false);
        }

        public static async ETTask<FUIRegisterAccount> CreateInstanceAsync(Entity domain)
        {
            ETTaskCompletionSource<FUIRegisterAccount> tcs = new ETTaskCompletionSource<FUIRegisterAccount>();
            // The callback runs once the object exists; only then is the wrapper created and the
            // awaited task completed.
            CreateGObjectAsync((go) =>
            {
            	tcs.SetResult(ComponentFactory.Create<FUIRegisterAccount, GObject>(go, false));
            });
            return await tcs.Task;
        }

        public static FUIRegisterAccount Create(GObject go)
        {
            return ComponentFactory.Create<FUIRegisterAccount, GObject>(go, false);
        }

        public static FUIRegisterAccount GetFromPool(GObject go)
        {
            // On the reuse path, a wrapper already bound to go is returned; otherwise one is
            // created, and it registers itself during Awake.
            var ui = GObjectHelper.Get<FUIRegisterAccount>(go);
            if (ui == null)
            {
                ui = FUIRegisterAccount.Create(go);
            }
            ui.isFromFGUIPool = true;
            return ui;
        }

        public void Awake(GObject go)
        {
            if (go == null)
            {
                // Returning here skips naming and registration, so no field is bound.
                return;
            }
            GObject = go;
            if (string.IsNullOrWhiteSpace(Name))
            {
                Name = Id.ToString();
            }
            self = (FairyGUI.GComponent)go;
            // Registering before the child lookups means the wrapper is already findable through
            // GObjectHelper even if a cast below throws.
            GObjectHelper.Add(self, this);

            GComponent com = go.asCom;
            if (com != null)
            {
                // Controllers are read by name before the children, and the names must match those
                // authored in the package.
                VerifyControl = com.GetController("VerifyControl");
                countryCodeControl = com.GetController("countryCodeControl");
                this.BaseWindow = ETHotfix.FUIWindow_OneButton.Create(com.GetChild("BaseWindow"));
                // Each child is cast to the type its field declares; a mismatched type throws
                // InvalidCastException and aborts the rest of Awake.
                inputverifyCodeText = (FairyGUI.GTextInput)com.GetChild("inputverifyCodeText");
                sendVerifyCodeButton = (FairyGUI.GButton)com.GetChild("sendVerifyCodeButton");
                countDownButton = (FairyGUI.GButton)com.GetChild("countDownButton");
                countryCodeText = (FairyGUI.GTextField)com.GetChild("countryCodeText");
                inputPhoneNumText = (FairyGUI.GTextInput)com.GetChild("inputPhoneNumText");
                verifyPhoneGroup = (FairyGUI.GGroup)com.GetChild("verifyPhoneGroup");
                inputPassWordText = (FairyGUI.GTextInput)com.GetChild("inputPassWordText");
                surePassWordText = (FairyGUI.GTextInput)com.GetChild("surePassWordText");
                setPassWordGroup = (FairyGUI.GGroup)com.GetChild("setPassWordGroup");
                Btn_FBKeFu = (FairyGUI.GButton)com.GetChild("Btn_FBKeFu");
                registerOverButton = (FairyGUI.GButton)com.GetChild("registerOverButton");
                main = (FairyGUI.GGroup)com.GetChild("main");
            }

        }

        public override void Dispose()
        {
            if (IsDisposed)
            {
                return;
            }
            
            // base.Dispose runs before unregistering, and the IsDisposed check above keeps a
            // second call from repeating either step.
            base.Dispose();
            GObjectHelper.Remove(self);
            self = null;
			VerifyControl = null;
			countryCodeControl = null;
			// BaseWindow is disposed because Awake created it; every other field is a FairyGUI
			// reference and is only set to null.
			this.BaseWindow.Dispose();
            this.BaseWindow = null;
			inputverifyCodeText = null;
			sendVerifyCodeButton = null;
			countDownButton = null;
			countryCodeText = null;
			inputPhoneNumText = null;
			verifyPhoneGroup = null;
			inputPassWordText = null;
			surePassWordText = null;
			setPassWordGroup = null;
			Btn_FBKeFu = null;
			registerOverButton = null;
			main = null;
        }
    }
}
