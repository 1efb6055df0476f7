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
    /// Object system that sends the factory's GObject to FUIScrollNotice.Awake.
    /// </summary>
    [ObjectSystem]
    public class FUIScrollNoticeAwakeSystem : AwakeSystem<FUIScrollNotice, GObject>
    {
        public override void Awake(FUIScrollNotice self, GObject go)
        {
            self.Awake(go);
        }
    }

    public sealed class FUIScrollNotice : FUI
    {
        /// <summary>
        /// Both names are "ScrollNotice"; CreateGObject and CreateGObjectAsync spell the same pair
        /// out as literals, so a rename has to change both.
        /// </summary>
        public const string UIPackageName = "ScrollNotice";
        public const string UIResName = "ScrollNotice";

        public FairyGUI.GComponent self;
        public FairyGUI.GLoader bg;
        /// <summary>
        /// TextComponent is a nested FUIScrollNoticeContent wrapper built through its Create
        /// method; Dispose disposes it, which clears that wrapper's own bindings.
        /// </summary>
        public FUIScrollNoticeContent TextComponent;
        /// <summary>
        /// center is bound as a GGroup and bg as a GLoader; a child of a different type throws on
        /// the cast in Awake.
        /// </summary>
        public FairyGUI.GGroup center;
        private static GObject CreateGObject()
        {
            return UIPackage.CreateObject("ScrollNotice", "ScrollNotice");
        }

        private static void CreateGObjectAsync(UIPackage.CreateObjectCallback result)
        {
            UIPackage.CreateObjectAsync("ScrollNotice", "ScrollNotice", result);
        }

        public static FUIScrollNotice CreateInstance()
        {
            return ComponentFactory.Create<FUIScrollNotice, GObject>(CreateGObject());
        }

        public static ETTask<FUIScrollNotice> CreateInstanceAsync(Entity domain)
        {
            ETTaskCompletionSource<FUIScrollNotice> tcs = new ETTaskCompletionSource<FUIScrollNotice>();
            // The completion source is resolved inside the FairyGUI callback; domain is not used.
            CreateGObjectAsync((go) => tcs.SetResult(ComponentFactory.Create<FUIScrollNotice, GObject>(go)));
            return tcs.Task;
        }

        public static FUIScrollNotice Create(GObject go)
        {
            return ComponentFactory.Create<FUIScrollNotice, GObject>(go);
        }

        /// <summary>
        /// Returns the wrapper found by go.Get, or one built by Create when none is found, with
        /// isFromFGUIPool set on it.
        /// </summary>
        public static FUIScrollNotice GetFromPool(FairyGUI.GObject go)
        {
            FUIScrollNotice fuiObj = go.Get<FUIScrollNotice>();
            if (fuiObj == null)
            {
                fuiObj = FUIScrollNotice.Create(go);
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
            // An empty or whitespace Name becomes Id.ToString().
            if (String.IsNullOrWhiteSpace(Name))
            {
                Name = Id.ToString();
            }

            // The cast requires a GComponent; any other type throws before Add attaches the
            // wrapper.
            self = (FairyGUI.GComponent)go;
            self.Add(this);
            var com = go.asCom;
            if (com != null)
            {
                this.bg = (FairyGUI.GLoader)com.GetChild("bg");
                // GetChild may return null for a missing name, and that null is passed straight
                // into FUIScrollNoticeContent.Create.
                this.TextComponent = FUIScrollNoticeContent.Create(com.GetChild("TextComponent"));
                this.center = (FairyGUI.GGroup)com.GetChild("center");
            }
        }

        public override void Dispose()
        {
            if (IsDisposed)
            {
                return;
            }

            // The base disposal runs first, then the wrapper is detached and the nested content
            // wrapper is disposed.
            base.Dispose();

            self.Remove();
            self = null;
            this.bg = null;
            // TextComponent is dereferenced here, so Dispose expects Awake to have created it.
            this.TextComponent.Dispose();
            this.TextComponent = null;
            this.center = null;
        }
    }
}
