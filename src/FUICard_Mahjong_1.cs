/*
 * Wraps the Card_Mahjong_1 component of the Slots_Mahjong@MahjongGame FairyGUI package as an FUI
 * entity that exposes its icon and mask images. The static methods get a GObject, either built
 * from the package by name or supplied by the caller, and pass it to ComponentFactory. Awake then
 * binds the children and registers the wrapper with GObjectHelper, and Dispose reverses that
 * registration.
 */
using System.Collections.Generic;
using System.Numerics;
using FairyGUI;
using UnityEngine;
using Vector2 = UnityEngine.Vector2;
using Vector3 = UnityEngine.Vector3;
using Vector4 = UnityEngine.Vector4;
using Color = UnityEngine.Color;
using ETModel;
using DG.Tweening;

namespace ETHotfix
{
    public sealed class FUICard_Mahjong_1 : FUI
    {
        public const string UIPackageName = "Slots_Mahjong@MahjongGame";
        public const string UIResName = "Card_Mahjong_1";
        public GComponent self;
        public GImage icon;
        public GImage mask;
        

        private static GObject CreateGObject()
        {
            return UIPackage.CreateObject(UIPackageName, UIResName);
        }

        private static void CreateGObjectAsync(UIPackage.CreateObjectCallback result)
        {
            UIPackage.CreateObjectAsync(UIPackageName, UIResName, result);
        }
        
        public static FUICard_Mahjong_1 CreateInstance()
        {
            return ComponentFactory.Create<FUICard_Mahjong_1, GObject>(CreateGObject(), false);
        }

        public static ETTask<FUICard_Mahjong_1> CreateInstanceAsync(Entity domain)
        {
            var tcs = new ETTaskCompletionSource<FUICard_Mahjong_1>();
            // The task finishes only when FairyGUI invokes this callback with the loaded object,
            // so an awaiting caller resumes after both loading and entity creation.
            CreateGObjectAsync((go) =>
            {
                tcs.SetResult(ComponentFactory.Create<FUICard_Mahjong_1, GObject>(go, false));
            });
            return tcs.Task;
        }
        
        public static FUICard_Mahjong_1 Create(GObject go)
        {
            return ComponentFactory.Create<FUICard_Mahjong_1, GObject>(go, false);
        }
        
        public static FUICard_Mahjong_1 GetFromPool(GObject go)
        {
            // Looks up the wrapper that Awake registered for this GObject, so fetching the same
            // pooled object twice reuses one entity instead of creating a second.
            FUICard_Mahjong_1 fui = GObjectHelper.Get<FUICard_Mahjong_1>(go);
            if (fui == null)
            {
                fui = Create(go);
            }
            fui.isFromFGUIPool = true;
            return fui;
        }

        public void Awake(GObject go)
        {
            if ( go == null )
                return;

            GObject = go;
            if (string.IsNullOrWhiteSpace(this.Name))
                this.Name = this.Id.ToString();
                
            self = (GComponent)go;
            GObjectHelper.Add(self, this);
            GComponent com = go.asCom;
            if ( com != null )
            {
                icon = (GImage)com.GetChild("icon");
                mask = (GImage)com.GetChild("mask");
            }
        }

        public override void Dispose()
        {
            if (this.IsDisposed)
            {
                return;
            }
            base.Dispose();
            // Runs before self is cleared because Remove needs the same GObject that Awake passed
            // to Add.
            GObjectHelper.Remove(self);
            self = null;
            icon = null;
            mask = null;
        }
    }
}
