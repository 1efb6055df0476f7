/*
 * Wraps the PigBank_FreeGame component from a FairyGUI package as an ET component and binds its
 * named children: two button wrappers, a 3D loader and the t0 transition. The awake system passes
 * the GObject that the framework supplies to Awake. Awake casts the object, registers the wrapper
 * in GObjectHelper and looks up each child by name. GetFromPool reuses that registration. Dispose
 * tears everything down, including the two child wrappers that this wrapper created.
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
	[ObjectSystem]
	public class FUIPigBank_FreeGameAwakeSystem : AwakeSystem<FUIPigBank_FreeGame, GObject>
	{
		/// <summary>
		/// Passes the GObject given at creation to the instance's Awake, which does all of the
		/// binding.
		/// </summary>
		public override void Awake(FUIPigBank_FreeGame self, GObject go)
		{
			self.Awake(go);
		}
	}
    public sealed class FUIPigBank_FreeGame : FUI
    {
        public const string UIPackageName = "Slots_PigBank@PigBankGame";
        public const string UIResName = "PigBank_FreeGame";

        public FairyGUI.GComponent self;
        /// <summary>
        /// Child wrappers built in Awake from the children of the same names; this wrapper creates
        /// them, so its Dispose also disposes them.
        /// </summary>
        public FUIBtn_PigBank Btn_PigBank;
        public FUIBtn_PigBank_FreeGame Btn_FreeGame;
        /// <summary>
        /// Loader for the child named spine_anim; the explicit cast in Awake throws if that child
        /// is not a GLoader3D.
        /// </summary>
        public FairyGUI.GLoader3D spine_anim;
        public Transition t0;

        private static GObject CreateGObject()
        {
            return UIPackage.CreateObject(UIPackageName, UIResName);
        }

        private static void CreateGObjectAsync(UIPackage.CreateObjectCallback result)
        {
            UIPackage.CreateObjectAsync(UIPackageName, UIResName, result);
        }

        public static FUIPigBank_FreeGame CreateInstance()
        {
            return ComponentFactory.Create<FUIPigBank_FreeGame, GObject>(CreateGObject());
        }

        public static ETTask<FUIPigBank_FreeGame> CreateInstanceAsync(Entity domain)
        {
            ETTaskCompletionSource<FUIPigBank_FreeGame> tcs = new ETTaskCompletionSource<FUIPigBank_FreeGame>();
            CreateGObjectAsync((go) =>
            {
                tcs.SetResult(ComponentFactory.Create<FUIPigBank_FreeGame, GObject>(go));
            });
            return tcs.Task;
        }
        
        public static FUIPigBank_FreeGame Create(GObject go)
        {
            return ComponentFactory.Create<FUIPigBank_FreeGame, GObject>(go);
        }

        /// <summary>
        /// Reuses the wrapper registered for go if there is one, and otherwise creates it; in both
        /// cases the wrapper is flagged as coming from the FairyGUI pool.
        /// </summary>
        public static FUIPigBank_FreeGame GetFromPool(GObject go)
        {
            var ui = GObjectHelper.Get<FUIPigBank_FreeGame>(go);
            if (ui == null)
            {
                ui = Create(go);
            }

            ui.isFromFGUIPool = true;
            
            return ui;
        }
        
        public void Awake(FairyGUI.GObject go)
        {
            if (go == null) return;

            GObject = go;
            // If Name is blank, the entity Id is used as text, e.g. "1001".
            if (string.IsNullOrWhiteSpace(Name)) Name = Id.ToString();
            
            self = (FairyGUI.GComponent) go;

            // Registering here is what lets GetFromPool return this same wrapper for this GObject
            // later.
            GObjectHelper.Add(self, this);
            var com = go.asCom;
            if (com != null)
            {
                // Each child goes through its own wrapper's Create, so the child wrappers are
                // bound and registered independently of this one.
                Btn_PigBank = FUIBtn_PigBank.Create(com.GetChild("Btn_PigBank"));
                Btn_FreeGame = FUIBtn_PigBank_FreeGame.Create(com.GetChild("Btn_FreeGame"));
                spine_anim = (FairyGUI.GLoader3D) com.GetChild("spine_anim");
                t0 = com.GetTransition("t0");
            }
        }
        
        public override void Dispose()
        {
            // This guard keeps a repeated Dispose from disposing the child wrappers twice.
            if (IsDisposed) return;
            
            base.Dispose();
            
            GObjectHelper.Remove(self);
            
            self = null;
            // The child wrappers are disposed before their references are dropped, because this
            // wrapper created them in Awake.
            Btn_PigBank.Dispose();
            Btn_PigBank = null;
            Btn_FreeGame.Dispose();
            Btn_FreeGame = null;
            spine_anim = null;
            t0 = null;
        }
    }
}
