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
    /// Forwards the factory's Awake call with its GObject argument to FUIAwardNotice.Awake, which
    /// does all of the binding.
    /// </summary>
    [ObjectSystem]
    public class FUIAwardNoticeAwakeSystem : AwakeSystem<FUIAwardNotice, GObject>
    {
        public override void Awake(FUIAwardNotice self, GObject go)
        {
            self.Awake(go);
        }
    }

    public sealed class FUIAwardNotice : FUI
    {
        /// <summary>
        /// Package and component names shared by the synchronous and asynchronous creation paths.
        /// </summary>
        public const string UIPackageName = "ScrollNotice";
        public const string UIResName = "AwardNotice";

        public FairyGUI.GComponent self;
        /// <summary>
        /// TypeControl comes from GetController; a controller name that is not found leaves it
        /// null.
        /// </summary>
        public FairyGUI.Controller TypeControl;
        /// <summary>
        /// icon is a nested wrapper made by FUIBtn_Icon.Create, so Dispose disposes it before
        /// clearing the field; the other fields are plain references into the FairyGUI tree.
        /// </summary>
        public FUIBtn_Icon icon;
        public FairyGUI.GTextField playerName;
        public FairyGUI.GTextField goldText;
        public FairyGUI.GLoader gameIcon;
        /// <summary>
        /// open and close are transitions of the same component; GetTransition leaves a field null
        /// when the name does not exist.
        /// </summary>
        public FairyGUI.Transition open;
        public FairyGUI.Transition close;
        private static GObject CreateGObject()
        {
            return UIPackage.CreateObject(UIPackageName, UIResName);
        }

        private static void CreateGObjectAsync(UIPackage.CreateObjectCallback result)
        {
            UIPackage.CreateObjectAsync(UIPackageName, UIResName, result);
        }

        public static FUIAwardNotice CreateInstance()
        {
            return ComponentFactory.Create<FUIAwardNotice, GObject>(CreateGObject());
        }

        public static ETTask<FUIAwardNotice> CreateInstanceAsync(Entity domain)
        {
            ETTaskCompletionSource<FUIAwardNotice> tcs = new ETTaskCompletionSource<FUIAwardNotice>();
            // The completion source is resolved inside the creation callback, so awaiting the task
            // waits for FairyGUI to finish building the object.
            CreateGObjectAsync((go) => tcs.SetResult(ComponentFactory.Create<FUIAwardNotice, GObject>(go)));
            return tcs.Task;
        }

        public static FUIAwardNotice Create(GObject go)
        {
            return ComponentFactory.Create<FUIAwardNotice, GObject>(go);
        }

        /// <summary>
        /// Returns the wrapper that go.Get finds on go, or creates one when there is none, and
        /// flags it isFromFGUIPool in both cases.
        /// </summary>
        public static FUIAwardNotice GetFromPool(FairyGUI.GObject go)
        {
            FUIAwardNotice fuiObj = go.Get<FUIAwardNotice>();
            if (fuiObj == null)
            {
                fuiObj = FUIAwardNotice.Create(go);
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
            // A blank Name is replaced with the Id text so that the wrapper always has a non-empty
            // name after Awake.
            if (String.IsNullOrWhiteSpace(Name))
            {
                Name = Id.ToString();
            }

            // The cast to GComponent throws when go has any other type, before Add runs.
            self = (FairyGUI.GComponent)go;
            self.Add(this);
            var com = go.asCom;
            if (com != null)
            {
                // Lookups run in field order, so a wrong-typed child throws partway through and
                // leaves the later fields unset.
                this.TypeControl = com.GetController("TypeControl");
                this.icon = FUIBtn_Icon.Create(com.GetChild("icon"));
                this.playerName = (FairyGUI.GTextField)com.GetChild("playerName");
                this.goldText = (FairyGUI.GTextField)com.GetChild("goldText");
                this.gameIcon = (FairyGUI.GLoader)com.GetChild("gameIcon");
                this.open = com.GetTransition("open");
                this.close = com.GetTransition("close");
            }
        }

        public override void Dispose()
        {
            if (IsDisposed)
            {
                return;
            }

            // The base disposal runs first; after that the wrapper is removed from its GObject and
            // the nested icon wrapper is disposed in turn.
            base.Dispose();

            // self and icon are dereferenced here, so this path assumes Awake bound them from a
            // non-null component.
            self.Remove();
            self = null;
            this.TypeControl = null;
            this.icon.Dispose();
            this.icon = null;
            this.playerName = null;
            this.goldText = null;
            this.gameIcon = null;
            this.open = null;
            this.close = null;
        }
    }
}
