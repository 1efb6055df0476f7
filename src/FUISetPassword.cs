/*
 * Wraps the SetPassword resource of the Account package in an ET component. It binds a controller,
 * a BaseWindow wrapper, two text inputs, five text fields, a rich text field and a group. Creation
 * goes through ComponentFactory.Create, whose awake system calls Awake. Awake records the GObject,
 * registers the wrapper with GObjectHelper and binds each field by child name. Dispose unregisters
 * the object, disposes BaseWindow and clears the rest.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using UnityEngine;
using FairyGUI;
using ETModel;
namespace ETHotfix
{
	/// <summary>
	/// Registered via the ObjectSystem attribute so that creation with a GObject reaches Awake.
	/// </summary>
	[ObjectSystem]
	public class FUISetPasswordAwakeSystem : AwakeSystem<FUISetPassword, GObject>
	{
		public override void Awake(FUISetPassword self, GObject go)
		{
			self.Awake(go);
		}
	}
    ///<Summary>
    /// Generate from FairyGUI
    ///</Summary>
    public sealed class FUISetPassword : FUI
    {
        public const string UIPackageName = "Account";
        public const string UIResName = "SetPassword";

        public FairyGUI.GComponent self;
        public FairyGUI.Controller state;
        public ETHotfix.FUIWindow_OneButton BaseWindow;
        public FairyGUI.GTextInput inputPassWordText;
        public FairyGUI.GTextInput surePassWordText;
        public FairyGUI.GTextField tip;
        public FairyGUI.GGroup main;
        public FairyGUI.GTextField OutputId;
        public FairyGUI.GTextField OutputIdTitle;
        public FairyGUI.GTextField OutputPassWord;
        public FairyGUI.GTextField OutputPassWordTitle;
        public FairyGUI.GRichTextField NextRichText;

        private static GObject CreateGObject()
        {
            return UIPackage.CreateObject(UIPackageName, UIResName);
        }

        private static void CreateGObjectAsync(UIPackage.CreateObjectCallback result)
        {
            UIPackage.CreateObjectAsync(UIPackageName, UIResName, result);
        }

        public static FUISetPassword CreateInstance()
        {
            return ComponentFactory.Create<FUISetPassword, GObject>(CreateGObject(), false);
        }

        /// <summary>
        /// Returns only after the package callback has built the wrapper and completed the source.
        /// </summary>
        public static async ETTask<FUISetPassword> CreateInstanceAsync(Entity domain)
        {
            ETTaskCompletionSource<FUISetPassword> tcs = new ETTaskCompletionSource<FUISetPassword>();
            CreateGObjectAsync((go) =>
            {
            	tcs.SetResult(ComponentFactory.Create<FUISetPassword, GObject>(go, false));
            });
            return await tcs.Task;
        }

        public static FUISetPassword Create(GObject go)
        {
            return ComponentFactory.Create<FUISetPassword, GObject>(go, false);
        }

        public static FUISetPassword GetFromPool(GObject go)
        {
            // Finds the wrapper Awake registered for go; if there is none, Create makes and
            // registers a new one.
            var ui = GObjectHelper.Get<FUISetPassword>(go);
            if (ui == null)
            {
                ui = FUISetPassword.Create(go);
            }
            ui.isFromFGUIPool = true;
            return ui;
        }

        public void Awake(GObject go)
        {
            // With no object there is nothing to bind, so the wrapper stays unnamed and
            // unregistered.
            if (go == null)
            {
                return;
            }
            GObject = go;
            // A preset name is kept; only a blank one is replaced by the Id, e.g. Id 42 gives
            // "42".
            if (string.IsNullOrWhiteSpace(Name))
            {
                Name = Id.ToString();
            }
            self = (FairyGUI.GComponent)go;
            GObjectHelper.Add(self, this);

            GComponent com = go.asCom;
            if (com != null)
            {
                // The state controller is fetched by name and is null if the component lacks it.
                state = com.GetController("state");
                this.BaseWindow = ETHotfix.FUIWindow_OneButton.Create(com.GetChild("BaseWindow"));
                // The two password inputs and the four Output fields are separate children, each
                // cast to its declared type.
                inputPassWordText = (FairyGUI.GTextInput)com.GetChild("inputPassWordText");
                surePassWordText = (FairyGUI.GTextInput)com.GetChild("surePassWordText");
                tip = (FairyGUI.GTextField)com.GetChild("tip");
                main = (FairyGUI.GGroup)com.GetChild("main");
                OutputId = (FairyGUI.GTextField)com.GetChild("OutputId");
                OutputIdTitle = (FairyGUI.GTextField)com.GetChild("OutputIdTitle");
                OutputPassWord = (FairyGUI.GTextField)com.GetChild("OutputPassWord");
                OutputPassWordTitle = (FairyGUI.GTextField)com.GetChild("OutputPassWordTitle");
                NextRichText = (FairyGUI.GRichTextField)com.GetChild("NextRichText");
            }

        }

        public override void Dispose()
        {
            // Makes Dispose idempotent: after the first call nothing below runs again.
            if (IsDisposed)
            {
                return;
            }
            
            base.Dispose();
            GObjectHelper.Remove(self);
            self = null;
			state = null;
			// Only BaseWindow is a wrapper Awake created, so only it is disposed.
			this.BaseWindow.Dispose();
            this.BaseWindow = null;
			inputPassWordText = null;
			surePassWordText = null;
			tip = null;
			main = null;
			OutputId = null;
			OutputIdTitle = null;
			OutputPassWord = null;
			OutputPassWordTitle = null;
			NextRichText = null;
        }
    }
}
