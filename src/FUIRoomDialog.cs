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
    /// Object system that runs FUIRoomDialog.Awake when the factory creates the component with a
    /// GObject.
    /// </summary>
    [ObjectSystem]
    public class FUIRoomDialogAwakeSystem : AwakeSystem<FUIRoomDialog, GObject>
    {
        public override void Awake(FUIRoomDialog self, GObject go)
        {
            self.Awake(go);
        }
    }

    public sealed class FUIRoomDialog : FUI
    {
        /// <summary>
        /// The dialog lives in the same "Room" package as the room view, under its own component
        /// name.
        /// </summary>
        public const string UIPackageName = "Room";
        public const string UIResName = "RoomDialog";

        public FairyGUI.GComponent self;
        /// <summary>
        /// Three controllers are bound by name; GetController returns null for a name it cannot
        /// find, and that null is stored as is.
        /// </summary>
        public FairyGUI.Controller VipLimitControl;
        public FairyGUI.Controller goldLimitControl;
        public FairyGUI.Controller NeedLv;
        /// <summary>
        /// Btn_Sure and the two text fields are cast from GetChild, which throws only on a wrong
        /// type; a name that is not found gives null.
        /// </summary>
        public FairyGUI.GButton Btn_Sure;
        public FairyGUI.GTextField vip_limit;
        public FairyGUI.GTextField gold_limit;
        private static GObject CreateGObject()
        {
            return UIPackage.CreateObject(UIPackageName, UIResName);
        }

        private static void CreateGObjectAsync(UIPackage.CreateObjectCallback result)
        {
            UIPackage.CreateObjectAsync(UIPackageName, UIResName, result);
        }

        public static FUIRoomDialog CreateInstance()
        {
            return ComponentFactory.Create<FUIRoomDialog, GObject>(CreateGObject());
        }

        public static ETTask<FUIRoomDialog> CreateInstanceAsync(Entity domain)
        {
            ETTaskCompletionSource<FUIRoomDialog> tcs = new ETTaskCompletionSource<FUIRoomDialog>();
            // The task is resolved when FairyGUI calls back with the created object; nothing here
            // makes it fail.
            CreateGObjectAsync((go) => tcs.SetResult(ComponentFactory.Create<FUIRoomDialog, GObject>(go)));
            return tcs.Task;
        }

        public static FUIRoomDialog Create(GObject go)
        {
            return ComponentFactory.Create<FUIRoomDialog, GObject>(go);
        }

        /// <summary>
        /// go.Get supplies an existing wrapper when there is one; Create builds one otherwise, and
        /// the result is always flagged isFromFGUIPool.
        /// </summary>
        public static FUIRoomDialog GetFromPool(FairyGUI.GObject go)
        {
            FUIRoomDialog fuiObj = go.Get<FUIRoomDialog>();
            if (fuiObj == null)
            {
                fuiObj = FUIRoomDialog.Create(go);
            }

            fuiObj.isFromFGUIPool = true;
            return fuiObj;
        }

        public void Awake(FairyGUI.GObject go)
        {
            if (go == null)
            {
                // With a null go nothing is bound, which leaves self null for any later Dispose.
                return;
            }

            this.GObject = go;
            // Blank names are replaced with the Id text, so the name is never blank after Awake.
            if (String.IsNullOrWhiteSpace(Name))
            {
                Name = Id.ToString();
            }

            // The cast throws when go is not a GComponent; the wrapper is attached only after it
            // succeeds.
            self = (FairyGUI.GComponent)go;
            self.Add(this);
            var com = go.asCom;
            if (com != null)
            {
                // Lookups follow field order, so a cast failure on a later child still leaves the
                // earlier fields bound.
                this.VipLimitControl = com.GetController("VipLimitControl");
                this.goldLimitControl = com.GetController("goldLimitControl");
                this.NeedLv = com.GetController("NeedLv");
                this.Btn_Sure = (FairyGUI.GButton)com.GetChild("Btn_Sure");
                this.vip_limit = (FairyGUI.GTextField)com.GetChild("vip_limit");
                this.gold_limit = (FairyGUI.GTextField)com.GetChild("gold_limit");
            }
        }

        public override void Dispose()
        {
            // Repeat calls stop here once the object is disposed.
            if (IsDisposed)
            {
                return;
            }

            base.Dispose();

            // The dialog holds no nested wrappers, so Dispose only removes itself from the
            // component and clears the references.
            self.Remove();
            self = null;
            this.VipLimitControl = null;
            this.goldLimitControl = null;
            this.NeedLv = null;
            this.Btn_Sure = null;
            this.vip_limit = null;
            this.gold_limit = null;
        }
    }
}
