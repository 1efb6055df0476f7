/*
 * Wraps the Card_Mahjong_2_Gold_Spine component of the Slots_Mahjong@MahjongGame FairyGUI package
 * as an FUI entity with its Spine and Boom GLoader3D children. Creation builds or receives a
 * GObject and passes it to ComponentFactory, while the AwakeSystem forwards that object to Awake.
 * Awake binds both loaders and maps the GObject to this wrapper in GObjectHelper, which lets
 * GetFromPool return the existing entity. Dispose removes the mapping and then nulls the
 * references.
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
	public class FUICard_Mahjong_2_Gold_SpineAwakeSystem : AwakeSystem<FUICard_Mahjong_2_Gold_Spine, GObject>
	{
		public override void Awake(FUICard_Mahjong_2_Gold_Spine self, GObject go)
		{
			self.Awake(go);
		}
	}
    public sealed class FUICard_Mahjong_2_Gold_Spine : FUI
    {
        public const string UIPackageName = "Slots_Mahjong@MahjongGame";
        public const string UIResName = "Card_Mahjong_2_Gold_Spine";
        public GComponent self;
        public FairyGUI.GLoader3D Spine;
        public FairyGUI.GLoader3D Boom;
        

        private static GObject CreateGObject()
        {
            return UIPackage.CreateObject(UIPackageName, UIResName);
        }

        private static void CreateGObjectAsync(UIPackage.CreateObjectCallback result)
        {
            UIPackage.CreateObjectAsync(UIPackageName, UIResName, result);
        }
        
        public static FUICard_Mahjong_2_Gold_Spine CreateInstance()
        {
            // Synchronous path: the GObject exists before the factory runs, unlike
            // CreateInstanceAsync, which waits for the loader callback.
            return ComponentFactory.Create<FUICard_Mahjong_2_Gold_Spine, GObject>(CreateGObject(), false);
        }

        public static ETTask<FUICard_Mahjong_2_Gold_Spine> CreateInstanceAsync(Entity domain)
        {
            var tcs = new ETTaskCompletionSource<FUICard_Mahjong_2_Gold_Spine>();
            // The callback may fire later than this method returns, so callers must await the task
            // before touching the entity.
            CreateGObjectAsync((go) =>
            {
                tcs.SetResult(ComponentFactory.Create<FUICard_Mahjong_2_Gold_Spine, GObject>(go, false));
            });
            return tcs.Task;
        }
        
        public static FUICard_Mahjong_2_Gold_Spine Create(GObject go)
        {
            return ComponentFactory.Create<FUICard_Mahjong_2_Gold_Spine, GObject>(go, false);
        }
        
        public static FUICard_Mahjong_2_Gold_Spine GetFromPool(GObject go)
        {
            FUICard_Mahjong_2_Gold_Spine fui = GObjectHelper.Get<FUICard_Mahjong_2_Gold_Spine>(go);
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

            // Stores the object on the base FUI before any binding, so it is set even if a later
            // cast throws.
            GObject = go;
            if (string.IsNullOrWhiteSpace(this.Name))
                this.Name = this.Id.ToString();
                
            self = (GComponent)go;
            // Registration here is what GetFromPool relies on to find this wrapper again for the
            // same GObject.
            GObjectHelper.Add(self, this);
            GComponent com = go.asCom;
            if ( com != null )
            {
                Spine = (FairyGUI.GLoader3D)com.GetChild("Spine");
                Boom = (FairyGUI.GLoader3D)com.GetChild("Boom");
            }
        }

        public override void Dispose()
        {
            // An already disposed wrapper returns here, so base.Dispose and the helper removal
            // never run twice.
            if (this.IsDisposed)
            {
                return;
            }
            base.Dispose();
            GObjectHelper.Remove(self);
            self = null;
            Spine = null;
            Boom = null;
        }
    }
}
