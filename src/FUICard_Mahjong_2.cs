/*
 * Wraps the Card_Mahjong_2 component of the Slots_Mahjong@MahjongGame FairyGUI package as an FUI
 * entity exposing its icon and mask images. The static methods get or build the GObject and create
 * the entity through ComponentFactory. The AwakeSystem passes the GObject to Awake, which binds
 * the two images and registers this wrapper with GObjectHelper, and Dispose undoes the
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
	[ObjectSystem]
	public class FUICard_Mahjong_2AwakeSystem : AwakeSystem<FUICard_Mahjong_2, GObject>
	{
		public override void Awake(FUICard_Mahjong_2 self, GObject go)
		{
			self.Awake(go);
		}
	}
    public sealed class FUICard_Mahjong_2 : FUI
    {
        public const string UIPackageName = "Slots_Mahjong@MahjongGame";
        public const string UIResName = "Card_Mahjong_2";
        public GComponent self;
        public GImage icon;
        public GImage mask;
        

        private static GObject CreateGObject()
        {
            // Both constants must name a resource in a loaded package for this synchronous
            // creation to find it.
            return UIPackage.CreateObject(UIPackageName, UIResName);
        }

        private static void CreateGObjectAsync(UIPackage.CreateObjectCallback result)
        {
            UIPackage.CreateObjectAsync(UIPackageName, UIResName, result);
        }
        
        public static FUICard_Mahjong_2 CreateInstance()
        {
            return ComponentFactory.Create<FUICard_Mahjong_2, GObject>(CreateGObject(), false);
        }

        public static ETTask<FUICard_Mahjong_2> CreateInstanceAsync(Entity domain)
        {
            var tcs = new ETTaskCompletionSource<FUICard_Mahjong_2>();
            // The returned task stays pending until FairyGUI calls back with the loaded object;
            // the entity is created inside that callback.
            CreateGObjectAsync((go) =>
            {
                tcs.SetResult(ComponentFactory.Create<FUICard_Mahjong_2, GObject>(go, false));
            });
            return tcs.Task;
        }
        
        public static FUICard_Mahjong_2 Create(GObject go)
        {
            return ComponentFactory.Create<FUICard_Mahjong_2, GObject>(go, false);
        }
        
        public static FUICard_Mahjong_2 GetFromPool(GObject go)
        {
            FUICard_Mahjong_2 fui = GObjectHelper.Get<FUICard_Mahjong_2>(go);
            if (fui == null)
            {
                fui = Create(go);
            }
            fui.isFromFGUIPool = true;
            return fui;
        }

        public void Awake(GObject go)
        {
            // A null object returns at once, leaving self, icon and mask unset.
            if ( go == null )
                return;

            GObject = go;
            // Blank names get the Id as text; for example, Id 42 names the entity "42".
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
            // Remove uses self as its key, so it has to run before self is set to null.
            GObjectHelper.Remove(self);
            self = null;
            icon = null;
            mask = null;
        }
    }
}
