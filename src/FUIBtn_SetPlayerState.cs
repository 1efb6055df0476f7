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
    /// Object system that sends the factory's Awake call, together with its GObject, to
    /// FUIBtn_SetPlayerState.Awake.
    /// </summary>
    [ObjectSystem]
    public class FUIBtn_SetPlayerStateAwakeSystem : AwakeSystem<FUIBtn_SetPlayerState, GObject>
    {
        public override void Awake(FUIBtn_SetPlayerState self, GObject go)
        {
            self.Awake(go);
        }
    }

    public sealed class FUIBtn_SetPlayerState : FUI
    {
        /// <summary>
        /// The button is taken from the same package as the other settings wrappers; both names
        /// feed CreateObject and CreateObjectAsync.
        /// </summary>
        public const string UIPackageName = "Setting";
        public const string UIResName = "Btn_SetPlayerState";

        /// <summary>
        /// Typed as GButton, unlike the component wrappers, so the GObject passed in has to be a
        /// button.
        /// </summary>
        public FairyGUI.GButton self;
        /// <summary>
        /// The only child binding; a missing controller name leaves it null.
        /// </summary>
        public FairyGUI.Controller state;
        private static GObject CreateGObject()
        {
            return UIPackage.CreateObject(UIPackageName, UIResName);
        }

        private static void CreateGObjectAsync(UIPackage.CreateObjectCallback result)
        {
            UIPackage.CreateObjectAsync(UIPackageName, UIResName, result);
        }

        public static FUIBtn_SetPlayerState CreateInstance()
        {
            return ComponentFactory.Create<FUIBtn_SetPlayerState, GObject>(CreateGObject());
        }

        public static ETTask<FUIBtn_SetPlayerState> CreateInstanceAsync(Entity domain)
        {
            ETTaskCompletionSource<FUIBtn_SetPlayerState> tcs = new ETTaskCompletionSource<FUIBtn_SetPlayerState>();
            // The task completes inside the FairyGUI callback; domain takes no part in the
            // creation.
            CreateGObjectAsync((go) => tcs.SetResult(ComponentFactory.Create<FUIBtn_SetPlayerState, GObject>(go)));
            return tcs.Task;
        }

        public static FUIBtn_SetPlayerState Create(GObject go)
        {
            return ComponentFactory.Create<FUIBtn_SetPlayerState, GObject>(go);
        }

        /// <summary>
        /// Reuses the wrapper already attached to go if go.Get returns one, otherwise creates it,
        /// then sets isFromFGUIPool on whichever is returned.
        /// </summary>
        public static FUIBtn_SetPlayerState GetFromPool(FairyGUI.GObject go)
        {
            FUIBtn_SetPlayerState fuiObj = go.Get<FUIBtn_SetPlayerState>();
            if (fuiObj == null)
            {
                fuiObj = FUIBtn_SetPlayerState.Create(go);
            }

            fuiObj.isFromFGUIPool = true;
            return fuiObj;
        }

        public void Awake(FairyGUI.GObject go)
        {
            if (go == null)
            {
                return;
            }

            this.GObject = go;
            // An empty or whitespace Name is replaced by Id.ToString().
            if (String.IsNullOrWhiteSpace(Name))
            {
                Name = Id.ToString();
            }

            // Throws InvalidCastException when go is not a GButton; a button is still a component,
            // so asCom below yields the same object.
            self = (FairyGUI.GButton)go;
            self.Add(this);
            var com = go.asCom;
            if (com != null)
            {
                this.state = com.GetController("state");
            }
        }

        public override void Dispose()
        {
            // A repeated Dispose returns here once IsDisposed is set.
            if (IsDisposed)
            {
                return;
            }

            base.Dispose();

            // There are no nested wrappers here, so after removing the wrapper from the button,
            // Dispose only clears the references.
            self.Remove();
            self = null;
            this.state = null;
        }
    }
}
