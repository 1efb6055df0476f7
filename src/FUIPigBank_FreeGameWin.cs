/*
 * Wraps the PigBank_FreeGameWin component from a FairyGUI package as an ET component and exposes
 * its Btn_Collect button and its Gold and Times text fields. The awake system passes the GObject
 * to Awake, which casts it to GComponent, registers the wrapper in GObjectHelper and looks up each
 * child by name. GetFromPool returns an existing registered wrapper or creates one. Dispose
 * unregisters the wrapper and clears the references; it disposes no child wrappers, because all of
 * the children are plain FairyGUI objects.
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
	public class FUIPigBank_FreeGameWinAwakeSystem : AwakeSystem<FUIPigBank_FreeGameWin, GObject>
	{
		/// <summary>
		/// Passes the GObject supplied at creation to the instance's Awake.
		/// </summary>
		public override void Awake(FUIPigBank_FreeGameWin self, GObject go)
		{
			self.Awake(go);
		}
	}
    public sealed class FUIPigBank_FreeGameWin : FUI
    {
        public const string UIPackageName = "Slots_PigBank@PigBankGame";
        public const string UIResName = "PigBank_FreeGameWin";

        public FairyGUI.GComponent self;
        /// <summary>
        /// Children looked up by name in Awake; each is null if the component has no child of that
        /// name, and the cast throws if the child has a different type.
        /// </summary>
        public FairyGUI.GButton Btn_Collect;
        public FairyGUI.GTextField Gold;
        public FairyGUI.GTextField Times;

        private static GObject CreateGObject()
        {
            return UIPackage.CreateObject(UIPackageName, UIResName);
        }

        private static void CreateGObjectAsync(UIPackage.CreateObjectCallback result)
        {
            UIPackage.CreateObjectAsync(UIPackageName, UIResName, result);
        }

        public static FUIPigBank_FreeGameWin CreateInstance()
        {
            return ComponentFactory.Create<FUIPigBank_FreeGameWin, GObject>(CreateGObject());
        }

        public static ETTask<FUIPigBank_FreeGameWin> CreateInstanceAsync(Entity domain)
        {
            ETTaskCompletionSource<FUIPigBank_FreeGameWin> tcs = new ETTaskCompletionSource<FUIPigBank_FreeGameWin>();
            CreateGObjectAsync((go) =>
            {
                tcs.SetResult(ComponentFactory.Create<FUIPigBank_FreeGameWin, GObject>(go));
            });
            return tcs.Task;
        }
        
        public static FUIPigBank_FreeGameWin Create(GObject go)
        {
            return ComponentFactory.Create<FUIPigBank_FreeGameWin, GObject>(go);
        }

        /// <summary>
        /// Looks up the wrapper registered in GObjectHelper for go and falls back to Create; the
        /// pool flag is set on both paths.
        /// </summary>
        public static FUIPigBank_FreeGameWin GetFromPool(GObject go)
        {
            var ui = GObjectHelper.Get<FUIPigBank_FreeGameWin>(go);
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

            // Storing the GObject on the base FUI comes before the Name fallback and the
            // registration, which both refer to this entity.
            GObject = go;
            if (string.IsNullOrWhiteSpace(Name)) Name = Id.ToString();
            
            self = (FairyGUI.GComponent) go;

            // Registration maps the component to this wrapper so that GetFromPool can return it
            // again.
            GObjectHelper.Add(self, this);
            var com = go.asCom;
            if (com != null)
            {
                // A GButton child is cast directly and not wrapped, so no child wrapper needs
                // disposing later.
                Btn_Collect = (FairyGUI.GButton) com.GetChild("Btn_Collect");
                Gold = (FairyGUI.GTextField) com.GetChild("Gold");
                Times = (FairyGUI.GTextField) com.GetChild("Times");
            }
        }
        
        public override void Dispose()
        {
            // Returns at once if the wrapper was already disposed, so calling Dispose twice is
            // harmless.
            if (IsDisposed) return;
            
            base.Dispose();
            
            // Removing the mapping stops GetFromPool from returning this disposed wrapper.
            GObjectHelper.Remove(self);
            
            self = null;
            Btn_Collect = null;
            Gold = null;
            Times = null;
        }
    }
}
