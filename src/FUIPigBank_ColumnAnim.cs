/*
 * Wraps one instance of the PigBank_ColumnAnim component from a FairyGUI package as an ET
 * component, holding the component and its transition named t0. The static factories either build
 * a new GObject, directly or through a callback, or wrap one that already exists. Awake binds the
 * wrapper to the GObject and registers the pair in GObjectHelper, which is how GetFromPool finds
 * the wrapper again. Dispose removes that registration and clears the fields.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using ETModel;
using FairyGUI;
using Random = UnityEngine.Random;
using DG.Tweening;
using Object = System.Object;
using Sequence = DG.Tweening.Sequence;

namespace ETHotfix
{
    public sealed class FUIPigBank_ColumnAnim : FUI
    {
        /// <summary>
        /// Package and resource names passed to every UIPackage creation call below; both must
        /// match the names in the loaded FairyGUI package.
        /// </summary>
        public const string UIPackageName = "Slots_PigBank@PigBankGame";
        public const string UIResName = "PigBank_ColumnAnim";

        public FairyGUI.GComponent self;
        /// <summary>
        /// Transition looked up by the name t0 in Awake; it is null if the component has no
        /// transition of that name, so check it before playing.
        /// </summary>
        public Transition t0;

        private static GObject CreateGObject()
        {
            return UIPackage.CreateObject(UIPackageName, UIResName);
        }

        private static void CreateGObjectAsync(UIPackage.CreateObjectCallback result)
        {
            UIPackage.CreateObjectAsync(UIPackageName, UIResName, result);
        }

        public static FUIPigBank_ColumnAnim CreateInstance()
        {
            return ComponentFactory.Create<FUIPigBank_ColumnAnim, GObject>(CreateGObject());
        }

        /// <summary>
        /// The returned task completes only when FairyGUI invokes the creation callback, which then
        /// wraps the new GObject through ComponentFactory.
        /// </summary>
        public static ETTask<FUIPigBank_ColumnAnim> CreateInstanceAsync(Entity domain)
        {
            ETTaskCompletionSource<FUIPigBank_ColumnAnim> tcs = new ETTaskCompletionSource<FUIPigBank_ColumnAnim>();
            CreateGObjectAsync((go) =>
            {
                tcs.SetResult(ComponentFactory.Create<FUIPigBank_ColumnAnim, GObject>(go));
            });
            return tcs.Task;
        }
        
        public static FUIPigBank_ColumnAnim Create(GObject go)
        {
            return ComponentFactory.Create<FUIPigBank_ColumnAnim, GObject>(go);
        }

        /// <summary>
        /// Returns the wrapper already registered for go in GObjectHelper and creates one only if
        /// none is found; either way the result is flagged as coming from the FairyGUI pool.
        /// </summary>
        public static FUIPigBank_ColumnAnim GetFromPool(GObject go)
        {
            var ui = GObjectHelper.Get<FUIPigBank_ColumnAnim>(go);
            if (ui == null)
            {
                ui = Create(go);
            }

            ui.isFromFGUIPool = true;
            
            return ui;
        }
        
        public void Awake(FairyGUI.GObject go)
        {
            // A null object leaves every field null and registers nothing.
            if (go == null) return;

            GObject = go;
            // A blank Name falls back to the entity Id as text; for example, Id 1001 gives the
            // name "1001".
            if (string.IsNullOrWhiteSpace(Name)) Name = Id.ToString();
            
            // The explicit cast throws InvalidCastException if go is not a GComponent.
            self = (FairyGUI.GComponent) go;

            GObjectHelper.Add(self, this);
            var com = go.asCom;
            if (com != null)
            {
                t0 = com.GetTransition("t0");
            }
        }
        
        public override void Dispose()
        {
            // This guard makes a second Dispose call do nothing.
            if (IsDisposed) return;
            
            base.Dispose();
            
            // Unregistering here stops GetFromPool from handing back this disposed wrapper for the
            // same GObject.
            GObjectHelper.Remove(self);
            
            self = null;
            t0 = null;
        }
    }
}
