/** This is an automatically generated class by FairyGUI. Please do not modify it. **/

using System;
using FairyGUI;
using FairyGUI.Utils;
using UnityEngine;
using ETModel;
using Vector2 = System.Numerics.Vector2;
using Vector3 = System.Numerics.Vector3;
using Vector4 = System.Numerics.Vector4;
using Quaternion = System.Numerics.Quaternion;

namespace ETHotfix
{
    /// <summary>
    /// Object system that makes ComponentFactory.Create with a GObject run FUISetting.Awake.
    /// </summary>
    [ObjectSystem]
    public class FUISettingAwakeSystem : AwakeSystem<FUISetting, GObject>
    {
        public override void Awake(FUISetting self, GObject go)
        {
            self.Awake(go);
        }
    }

    public sealed class FUISetting : FUI
    {
        /// <summary>
        /// Both names are "Setting"; the creation methods below use the same literals, so a rename
        /// has to change the constants and both calls.
        /// </summary>
        public const string UIPackageName = "Setting";
        public const string UIResName = "Setting";

        public FairyGUI.GComponent self;
        /// <summary>
        /// LanguageButtonControl is the only controller bound; GetController gives null for a name
        /// it cannot find.
        /// </summary>
        public FairyGUI.Controller LanguageButtonControl;
        /// <summary>
        /// BaseWindow and changStateButton are the two nested wrappers; Dispose disposes both,
        /// while the plain buttons and text field are only cleared.
        /// </summary>
        public FUIWindow_OneButton BaseWindow;
        public FairyGUI.GButton musicButton;
        public FairyGUI.GButton soundButton;
        public FairyGUI.GButton kefuButton;
        public FairyGUI.GButton playerAgreeButton;
        public FairyGUI.GButton privacyButton;
        public FairyGUI.GButton changAccountButton;
        /// <summary>
        /// changStateButton is built by FUIBtn_SetPlayerState.Create, whose Awake casts its GObject
        /// to GButton, so this child must be a button.
        /// </summary>
        public FUIBtn_SetPlayerState changStateButton;
        public FairyGUI.GTextField versionText;
        /// <summary>
        /// CN_Button, ID_Button and EN_Button are ordinary GButton children bound by their exact
        /// names.
        /// </summary>
        public FairyGUI.GButton CN_Button;
        public FairyGUI.GButton ID_Button;
        public FairyGUI.GButton EN_Button;
        public FairyGUI.GButton Btn_ChangeState_Help;
        private static GObject CreateGObject()
        {
            return UIPackage.CreateObject("Setting", "Setting");
        }

        private static void CreateGObjectAsync(UIPackage.CreateObjectCallback result)
        {
            UIPackage.CreateObjectAsync("Setting", "Setting", result);
        }

        public static FUISetting CreateInstance()
        {
            return ComponentFactory.Create<FUISetting, GObject>(CreateGObject());
        }

        public static ETTask<FUISetting> CreateInstanceAsync(Entity domain)
        {
            ETTaskCompletionSource<FUISetting> tcs = new ETTaskCompletionSource<FUISetting>();
            // The task is resolved from the FairyGUI creation callback; domain is not read and
            // nothing here faults the task.
            CreateGObjectAsync((go) => tcs.SetResult(ComponentFactory.Create<FUISetting, GObject>(go)));
            return tcs.Task;
        }

        public static FUISetting Create(GObject go)
        {
            return ComponentFactory.Create<FUISetting, GObject>(go);
        }

        /// <summary>
        /// Takes the wrapper that go.Get returns, or creates a new one when it returns null, then
        /// flags it isFromFGUIPool.
        /// </summary>
        public static FUISetting GetFromPool(FairyGUI.GObject go)
        {
            FUISetting fuiObj = go.Get<FUISetting>();
            if (fuiObj == null)
            {
                fuiObj = FUISetting.Create(go);
            }

            fuiObj.isFromFGUIPool = true;
            return fuiObj;
        }

        public void Awake(FairyGUI.GObject go)
        {
            // A null go skips all binding, so self and the nested wrappers stay null.
            if (go == null)
            {
                return;
            }

            this.GObject = go;
            // A null, empty or whitespace Name becomes the Id text; for example, Id 7 gives the
            // name "7".
            if(String.IsNullOrWhiteSpace(Name))
            {
                Name = Id.ToString();
            }

            // The cast throws when go is not a GComponent; Add runs only after it succeeds.
            self = (FairyGUI.GComponent)go;
            self.Add(this);
            var com = go.asCom;
            if (com != null)
            {
                // Fields are bound in declaration order, so a wrong-typed child throws and leaves
                // every later field null, while a missing name yields null and binding continues.
                this.LanguageButtonControl = com.GetController("LanguageButtonControl");
                this.BaseWindow = FUIWindow_OneButton.Create(com.GetChild("BaseWindow"));
                this.musicButton = (FairyGUI.GButton)com.GetChild("musicButton");
                this.soundButton = (FairyGUI.GButton)com.GetChild("soundButton");
                this.kefuButton = (FairyGUI.GButton)com.GetChild("kefuButton");
                this.playerAgreeButton = (FairyGUI.GButton)com.GetChild("playerAgreeButton");
                this.privacyButton = (FairyGUI.GButton)com.GetChild("privacyButton");
                this.changAccountButton = (FairyGUI.GButton)com.GetChild("changAccountButton");
                // A null from GetChild is passed straight into FUIBtn_SetPlayerState.Create.
                this.changStateButton = FUIBtn_SetPlayerState.Create(com.GetChild("changStateButton"));
                this.versionText = (FairyGUI.GTextField)com.GetChild("versionText");
                this.CN_Button = (FairyGUI.GButton)com.GetChild("CN_Button");
                this.ID_Button = (FairyGUI.GButton)com.GetChild("ID_Button");
                this.EN_Button = (FairyGUI.GButton)com.GetChild("EN_Button");
                this.Btn_ChangeState_Help = (FairyGUI.GButton)com.GetChild("Btn_ChangeState_Help");
            }
        }

        public override void Dispose()
        {
            // Repeat calls return here once IsDisposed is set.
            if (IsDisposed)
            {
                return;
            }

            // The base disposal runs before the wrapper is removed and the nested wrappers are
            // disposed.
            base.Dispose();

            // self, BaseWindow and changStateButton are all dereferenced below, so Dispose expects
            // Awake to have bound them from a component.
            self.Remove();
            self = null;
            this.LanguageButtonControl = null;
            // BaseWindow is disposed before changStateButton, following field order.
            this.BaseWindow.Dispose();
            this.BaseWindow = null;
            this.musicButton = null;
            this.soundButton = null;
            this.kefuButton = null;
            this.playerAgreeButton = null;
            this.privacyButton = null;
            this.changAccountButton = null;
            this.changStateButton.Dispose();
            this.changStateButton = null;
            this.versionText = null;
            this.CN_Button = null;
            this.ID_Button = null;
            this.EN_Button = null;
            this.Btn_ChangeState_Help = null;
        }
    }
}
