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
    /// Forwards the factory's Awake call, with its GObject, to FUIScrollNoticeContent.Awake.
    /// </summary>
    [ObjectSystem]
    public class FUIScrollNoticeContentAwakeSystem : AwakeSystem<FUIScrollNoticeContent, GObject>
    {
        public override void Awake(FUIScrollNoticeContent self, GObject go)
        {
            self.Awake(go);
        }
    }

    public sealed class FUIScrollNoticeContent : FUI
    {
        /// <summary>
        /// This is a separate component inside the "ScrollNotice" package; FUIScrollNotice binds an
        /// instance of it as its TextComponent.
        /// </summary>
        public const string UIPackageName = "ScrollNotice";
        public const string UIResName = "ScrollNoticeContent";

        public FairyGUI.GComponent self;
        /// <summary>
        /// notcieText is looked up under exactly that spelling, so the field name and the child
        /// name have to stay the same.
        /// </summary>
        public FairyGUI.GTextField notcieText;
        /// <summary>
        /// noticeTransition comes from GetTransition; a name that is not found leaves it null.
        /// </summary>
        public FairyGUI.Transition noticeTransition;
        private static GObject CreateGObject()
        {
            return UIPackage.CreateObject(UIPackageName, UIResName);
        }

        private static void CreateGObjectAsync(UIPackage.CreateObjectCallback result)
        {
            UIPackage.CreateObjectAsync(UIPackageName, UIResName, result);
        }

        public static FUIScrollNoticeContent CreateInstance()
        {
            return ComponentFactory.Create<FUIScrollNoticeContent, GObject>(CreateGObject());
        }

        public static ETTask<FUIScrollNoticeContent> CreateInstanceAsync(Entity domain)
        {
            ETTaskCompletionSource<FUIScrollNoticeContent> tcs = new ETTaskCompletionSource<FUIScrollNoticeContent>();
            // The task completes only after FairyGUI calls back with the created object.
            CreateGObjectAsync((go) => tcs.SetResult(ComponentFactory.Create<FUIScrollNoticeContent, GObject>(go)));
            return tcs.Task;
        }

        public static FUIScrollNoticeContent Create(GObject go)
        {
            return ComponentFactory.Create<FUIScrollNoticeContent, GObject>(go);
        }

        /// <summary>
        /// Gives back the wrapper already on go if go.Get finds one, otherwise a new one, and marks
        /// it isFromFGUIPool.
        /// </summary>
        public static FUIScrollNoticeContent GetFromPool(FairyGUI.GObject go)
        {
            FUIScrollNoticeContent fuiObj = go.Get<FUIScrollNoticeContent>();
            if (fuiObj == null)
            {
                fuiObj = FUIScrollNoticeContent.Create(go);
            }

            fuiObj.isFromFGUIPool = true;
            return fuiObj;
        }

        public void Awake(FairyGUI.GObject go)
        {
            // When go is null, nothing is bound and the method returns.
            if (go == null)
            {
                return;
            }

            this.GObject = go;
            // Any blank Name is replaced with the Id string.
            if (String.IsNullOrWhiteSpace(Name))
            {
                Name = Id.ToString();
            }

            // The cast throws unless go is a GComponent; Add attaches the wrapper only after the
            // cast succeeds.
            self = (FairyGUI.GComponent)go;
            self.Add(this);
            var com = go.asCom;
            if (com != null)
            {
                // A child of another type throws on the GTextField cast; a missing child leaves
                // the field null.
                this.notcieText = (FairyGUI.GTextField)com.GetChild("notcieText");
                this.noticeTransition = com.GetTransition("noticeTransition");
            }
        }

        public override void Dispose()
        {
            // Once the object is disposed, later calls return here without touching self again.
            if (IsDisposed)
            {
                return;
            }

            base.Dispose();

            // There are no nested wrappers here, so Dispose only detaches the wrapper from the
            // component and clears its two references.
            self.Remove();
            self = null;
            this.notcieText = null;
            this.noticeTransition = null;
        }
    }
}
