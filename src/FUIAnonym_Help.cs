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
    /// Marked as an object system so that ComponentFactory.Create with a GObject argument reaches
    /// FUIAnonym_Help.Awake below; CreateInstance, CreateInstanceAsync, Create and GetFromPool all
    /// depend on that route.
    /// </summary>
    [ObjectSystem]
    public class FUIAnonym_HelpAwakeSystem : AwakeSystem<FUIAnonym_Help, GObject>
    {
        public override void Awake(FUIAnonym_Help self, GObject go)
        {
            self.Awake(go);
        }
    }

    public sealed class FUIAnonym_Help : FUI
    {
        /// <summary>
        /// These names pick the package and the component inside it for both CreateGObject paths,
        /// so they must match the names published in the FairyGUI package.
        /// </summary>
        public const string UIPackageName = "Setting";
        public const string UIResName = "Anonym_Help";

        public FairyGUI.GComponent self;
        /// <summary>
        /// BaseWindow is a nested wrapper with its own component lifetime, so Dispose disposes it
        /// instead of only dropping the reference.
        /// </summary>
        public FUIWindow_OneButton BaseWindow;
        public FairyGUI.GTextField Anonym_Help;
        private static GObject CreateGObject()
        {
            return UIPackage.CreateObject(UIPackageName, UIResName);
        }

        private static void CreateGObjectAsync(UIPackage.CreateObjectCallback result)
        {
            UIPackage.CreateObjectAsync(UIPackageName, UIResName, result);
        }

        public static FUIAnonym_Help CreateInstance()
        {
            return ComponentFactory.Create<FUIAnonym_Help, GObject>(CreateGObject());
        }

        public static ETTask<FUIAnonym_Help> CreateInstanceAsync(Entity domain)
        {
            ETTaskCompletionSource<FUIAnonym_Help> tcs = new ETTaskCompletionSource<FUIAnonym_Help>();
            // The returned task finishes only when FairyGUI invokes this callback; domain is not
            // consulted, and nothing here sets an exception on the completion source.
            CreateGObjectAsync((go) => tcs.SetResult(ComponentFactory.Create<FUIAnonym_Help, GObject>(go)));
            return tcs.Task;
        }

        public static FUIAnonym_Help Create(GObject go)
        {
            return ComponentFactory.Create<FUIAnonym_Help, GObject>(go);
        }

        /// <summary>
        /// If go.Get finds a wrapper already attached to go, that one is returned; otherwise a new
        /// one is built through Create. Either way the result is marked isFromFGUIPool.
        /// </summary>
        public static FUIAnonym_Help GetFromPool(FairyGUI.GObject go)
        {
            FUIAnonym_Help fuiObj = go.Get<FUIAnonym_Help>();
            if (fuiObj == null)
            {
                fuiObj = FUIAnonym_Help.Create(go);
            }

            fuiObj.isFromFGUIPool = true;
            return fuiObj;
        }

        public void Awake(FairyGUI.GObject go)
        {
            // A null go returns before anything is bound, so self and every child field stay null.
            if (go == null)
            {
                return;
            }

            this.GObject = go;
            // Null, empty or whitespace names fall back to the Id text; for example, Name "  "
            // with Id 42 becomes "42".
            if (String.IsNullOrWhiteSpace(Name))
            {
                Name = Id.ToString();
            }

            // The cast throws InvalidCastException if go is not a GComponent; only after it
            // succeeds is the wrapper attached with Add.
            self = (FairyGUI.GComponent)go;
            self.Add(this);
            var com = go.asCom;
            if (com != null)
            {
                this.BaseWindow = FUIWindow_OneButton.Create(com.GetChild("BaseWindow"));
                // GetChild returns null for a name it cannot find, which leaves the field null; a
                // child of another type throws on the cast.
                this.Anonym_Help = (FairyGUI.GTextField)com.GetChild("Anonym_Help");
            }
        }

        public override void Dispose()
        {
            // Once the object is disposed, later calls return here, so disposing twice has no
            // further effect.
            if (IsDisposed)
            {
                return;
            }

            base.Dispose();

            // Dispose dereferences self and BaseWindow, so it expects Awake to have run with a
            // non-null go.
            self.Remove();
            self = null;
            this.BaseWindow.Dispose();
            this.BaseWindow = null;
            this.Anonym_Help = null;
        }
    }
}
