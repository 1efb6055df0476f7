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
    public sealed class FUIRoom : FUI
    {
        /// <summary>
        /// UIPackageName and UIResName are both "Room"; the creation methods below repeat them as
        /// literals, so a rename has to change all four places.
        /// </summary>
        public const string UIPackageName = "Room";
        public const string UIResName = "Room";

        public FairyGUI.GComponent self;
        public FairyGUI.Controller ActivityControl;
        public FairyGUI.Controller RoomTypeControl;
        public FairyGUI.GButton Btn_NewPlayer;
        public FairyGUI.GButton Btn_Normal;
        public FairyGUI.GButton Btn_Rich;
        /// <summary>
        /// Btn_VIP, Btn_QuickGame and GoldAndShop are nested wrappers, each created through its own
        /// Create method; Dispose disposes all three, while every other field is only cleared.
        /// </summary>
        public FUIBtn_RateSelect_VIP Btn_VIP;
        /// <summary>
        /// RoomTypeGroup is bound as a GGroup, so the child with that name must be a group or the
        /// cast in Awake throws.
        /// </summary>
        public FairyGUI.GGroup RoomTypeGroup;
        public FUIBtn_QuickGame Btn_QuickGame;
        public FairyGUI.GButton closeButton;
        public FUIGoldAndShop GoldAndShop;
        public FairyGUI.GLoader GameIcon;
        /// <summary>
        /// Gold_Pos is bound as a GGraph child, and t0 as a transition looked up with
        /// GetTransition.
        /// </summary>
        public FairyGUI.GGraph Gold_Pos;
        public FairyGUI.Transition t0;
        private static GObject CreateGObject()
        {
            // The literals equal the constants above; CreateGObjectAsync uses the same pair.
            return UIPackage.CreateObject("Room", "Room");
        }

        private static void CreateGObjectAsync(UIPackage.CreateObjectCallback result)
        {
            UIPackage.CreateObjectAsync("Room", "Room", result);
        }

        public static FUIRoom CreateInstance()
        {
            return ComponentFactory.Create<FUIRoom, GObject>(CreateGObject());
        }

        public static ETTask<FUIRoom> CreateInstanceAsync(Entity domain)
        {
            ETTaskCompletionSource<FUIRoom> tcs = new ETTaskCompletionSource<FUIRoom>();
            // The completion source is resolved from the FairyGUI callback; the domain argument is
            // not read.
            CreateGObjectAsync((go) => tcs.SetResult(ComponentFactory.Create<FUIRoom, GObject>(go)));
            return tcs.Task;
        }

        public static FUIRoom Create(GObject go)
        {
            return ComponentFactory.Create<FUIRoom, GObject>(go);
        }

        /// <summary>
        /// Hands back the wrapper that go.Get finds on go, or a fresh one from Create, with
        /// isFromFGUIPool set.
        /// </summary>
        public static FUIRoom GetFromPool(FairyGUI.GObject go)
        {
            FUIRoom fuiObj = go.Get<FUIRoom>();
            if (fuiObj == null)
            {
                fuiObj = FUIRoom.Create(go);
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
            // A null, empty or whitespace Name falls back to the Id text.
            if (String.IsNullOrWhiteSpace(Name))
            {
                Name = Id.ToString();
            }

            // The cast throws if go is not a GComponent; once it succeeds, Add attaches this
            // wrapper to the component.
            self = (FairyGUI.GComponent)go;
            self.Add(this);
            var com = go.asCom;
            if (com != null)
            {
                // Bindings run top to bottom, so one wrong-typed child throws and leaves the
                // fields after it null; a missing name simply gives null.
                this.ActivityControl = com.GetController("ActivityControl");
                this.RoomTypeControl = com.GetController("RoomTypeControl");
                this.Btn_NewPlayer = (FairyGUI.GButton)com.GetChild("Btn_NewPlayer");
                this.Btn_Normal = (FairyGUI.GButton)com.GetChild("Btn_Normal");
                this.Btn_Rich = (FairyGUI.GButton)com.GetChild("Btn_Rich");
                this.Btn_VIP = FUIBtn_RateSelect_VIP.Create(com.GetChild("Btn_VIP"));
                this.RoomTypeGroup = (FairyGUI.GGroup)com.GetChild("RoomTypeGroup");
                this.Btn_QuickGame = FUIBtn_QuickGame.Create(com.GetChild("Btn_QuickGame"));
                this.closeButton = (FairyGUI.GButton)com.GetChild("closeButton");
                this.GoldAndShop = FUIGoldAndShop.Create(com.GetChild("GoldAndShop"));
                this.GameIcon = (FairyGUI.GLoader)com.GetChild("GameIcon");
                this.Gold_Pos = (FairyGUI.GGraph)com.GetChild("Gold_Pos");
                this.t0 = com.GetTransition("t0");
            }
        }

        public override void Dispose()
        {
            if (IsDisposed)
            {
                return;
            }

            // The base disposal runs before any field is touched; the nested wrappers are then
            // disposed in the order they were declared.
            base.Dispose();

            // self and the three nested wrappers are dereferenced, so Dispose expects Awake to
            // have bound them.
            self.Remove();
            self = null;
            this.ActivityControl = null;
            this.RoomTypeControl = null;
            this.Btn_NewPlayer = null;
            this.Btn_Normal = null;
            this.Btn_Rich = null;
            this.Btn_VIP.Dispose();
            this.Btn_VIP = null;
            this.RoomTypeGroup = null;
            this.Btn_QuickGame.Dispose();
            this.Btn_QuickGame = null;
            this.closeButton = null;
            this.GoldAndShop.Dispose();
            this.GoldAndShop = null;
            this.GameIcon = null;
            this.Gold_Pos = null;
            this.t0 = null;
        }
    }
}
