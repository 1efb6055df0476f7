/*
 * Binds the PhoneLogin resource of the Account FairyGUI package to an ET component. It exposes two
 * controllers, a BaseWindow child wrapper, text inputs, text fields, a graph, groups and a button
 * as typed fields. Each factory routes the GObject through ComponentFactory.Create, after which
 * Awake fills the fields by child name. Awake also registers the wrapper with GObjectHelper so
 * GetFromPool can find it again. Dispose unregisters the object, disposes the one child wrapper
 * and clears the plain references.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using UnityEngine;
using FairyGUI;
using ETModel;
namespace ETHotfix
{
    ///<Summary>
    /// Generate from FairyGUI
    ///</Summary>
    public sealed class FUIPhoneLogin : FUI
    {
        public const string UIPackageName = "Account";
        public const string UIResName = "PhoneLogin";

        public FairyGUI.GComponent self;
        public FairyGUI.Controller AccountListControl;
        public FairyGUI.Controller countryCodeControl;
        public ETHotfix.FUIWindow_OneButton BaseWindow;
        public FairyGUI.GTextInput inputPhoneNumText;
        public FairyGUI.GTextField countryCodeText;
        public FairyGUI.GTextInput inputPassWordText;
        public FairyGUI.GRichTextField forgetPassWordRichText;
        public FairyGUI.GGraph block;
        public FairyGUI.GGroup accountList;
        public FairyGUI.GGroup history;
        public FairyGUI.GButton historyButton;

        private static GObject CreateGObject()
        {
            return UIPackage.CreateObject(UIPackageName, UIResName);
        }

        private static void CreateGObjectAsync(UIPackage.CreateObjectCallback result)
        {
            UIPackage.CreateObjectAsync(UIPackageName, UIResName, result);
        }

        public static FUIPhoneLogin CreateInstance()
        {
            return ComponentFactory.Create<FUIPhoneLogin, GObject>(CreateGObject(), false);
        }

        public static async ETTask<FUIPhoneLogin> CreateInstanceAsync(Entity domain)
        {
            // On the async path, the callback supplied to CreateObjectAsync builds the component
            // and completes the source, and the await then returns it.
            ETTaskCompletionSource<FUIPhoneLogin> tcs = new ETTaskCompletionSource<FUIPhoneLogin>();
            CreateGObjectAsync((go) =>
            {
            	tcs.SetResult(ComponentFactory.Create<FUIPhoneLogin, GObject>(go, false));
            });
            return await tcs.Task;
        }

        public static FUIPhoneLogin Create(GObject go)
        {
            return ComponentFactory.Create<FUIPhoneLogin, GObject>(go, false);
        }

        public static FUIPhoneLogin GetFromPool(GObject go)
        {
            var ui = GObjectHelper.Get<FUIPhoneLogin>(go);
            if (ui == null)
            {
                ui = FUIPhoneLogin.Create(go);
            }
            // Marks the wrapper as taken from the FairyGUI pool, for found and new wrappers alike.
            ui.isFromFGUIPool = true;
            return ui;
        }

        public void Awake(GObject go)
        {
            if (go == null)
            {
                return;
            }
            // Stored before the cast below, so a failed cast still leaves GObject and Name set.
            GObject = go;
            if (string.IsNullOrWhiteSpace(Name))
            {
                Name = Id.ToString();
            }
            self = (FairyGUI.GComponent)go;
            GObjectHelper.Add(self, this);

            GComponent com = go.asCom;
            if (com != null)
            {
                // Controllers are fetched by name and are null if the component has none by that
                // name.
                AccountListControl = com.GetController("AccountListControl");
                countryCodeControl = com.GetController("countryCodeControl");
                this.BaseWindow = ETHotfix.FUIWindow_OneButton.Create(com.GetChild("BaseWindow"));
                // Each cast must match the child's type in the package, or Awake throws
                // InvalidCastException; a missing child yields null, which casts without error.
                inputPhoneNumText = (FairyGUI.GTextInput)com.GetChild("inputPhoneNumText");
                countryCodeText = (FairyGUI.GTextField)com.GetChild("countryCodeText");
                inputPassWordText = (FairyGUI.GTextInput)com.GetChild("inputPassWordText");
                forgetPassWordRichText = (FairyGUI.GRichTextField)com.GetChild("forgetPassWordRichText");
                block = (FairyGUI.GGraph)com.GetChild("block");
                accountList = (FairyGUI.GGroup)com.GetChild("accountList");
                history = (FairyGUI.GGroup)com.GetChild("history");
                historyButton = (FairyGUI.GButton)com.GetChild("historyButton");
            }

        }

        public override void Dispose()
        {
            if (IsDisposed)
            {
                return;
            }
            
            base.Dispose();
            GObjectHelper.Remove(self);
            self = null;
			AccountListControl = null;
			countryCodeControl = null;
			// BaseWindow is the only field holding a wrapper this class created, so it is the only
			// one disposed; the remaining FairyGUI references are just cleared.
			this.BaseWindow.Dispose();
            this.BaseWindow = null;
			inputPhoneNumText = null;
			countryCodeText = null;
			inputPassWordText = null;
			forgetPassWordRichText = null;
			block = null;
			accountList = null;
			history = null;
			historyButton = null;
        }
    }
}
