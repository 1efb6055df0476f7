/*
 * Wraps the Card_Mahjong_1_Gold_Spine component of the Slots_Mahjong@MahjongGame FairyGUI package
 * as an FUI entity holding its two GLoader3D children, Spine and Boom. The factory methods obtain
 * a GObject, either new from the package or supplied by the caller, and create the entity through
 * ComponentFactory. The AwakeSystem routes the GObject into Awake, which binds the loaders and
 * registers the wrapper with GObjectHelper so GetFromPool can find it. Dispose unregisters the
 * wrapper and clears the references.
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
	public class FUICard_Mahjong_1_Gold_SpineAwakeSystem : AwakeSystem<FUICard_Mahjong_1_Gold_Spine, GObject>
	{
		public override void Awake(FUICard_Mahjong_1_Gold_Spine self, GObject go)
		{
			self.Awake(go);
		}
	}
    public sealed class FUICard_Mahjong_1_Gold_Spine : FUI
    {
        public const string UIPackageName = "Slots_Mahjong@MahjongGame";
        public const string UIResName = "Card_Mahjong_1_Gold_Spine";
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
        
        public static FUICard_Mahjong_1_Gold_Spine CreateInstance()
        {
            return ComponentFactory.Create<FUICard_Mahjong_1_Gold_Spine, GObject>(CreateGObject(), false);
        }

        public static ETTask<FUICard_Mahjong_1_Gold_Spine> CreateInstanceAsync(Entity domain)
        {
            // The completion source turns FairyGUI's callback-based loading into an awaitable
            // ETTask; the result is set inside the callback, after the entity is created.
            var tcs = new ETTaskCompletionSource<FUICard_Mahjong_1_Gold_Spine>();
            CreateGObjectAsync((go) =>
            {
                tcs.SetResult(ComponentFactory.Create<FUICard_Mahjong_1_Gold_Spine, GObject>(go, false));
            });
            return tcs.Task;
        }
        
        public static FUICard_Mahjong_1_Gold_Spine Create(GObject go)
        {
            return ComponentFactory.Create<FUICard_Mahjong_1_Gold_Spine, GObject>(go, false);
        }
        
        public static FUICard_Mahjong_1_Gold_Spine GetFromPool(GObject go)
        {
            FUICard_Mahjong_1_Gold_Spine fui = GObjectHelper.Get<FUICard_Mahjong_1_Gold_Spine>(go);
            if (fui == null)
            {
                fui = Create(go);
            }
            // Flagged on both paths, whether the wrapper was found or newly created.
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
                
            // The cast throws if go is not a GComponent; the stored reference is the key that
            // Dispose later removes.
            self = (GComponent)go;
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
            // The guard turns any repeated Dispose into a no-op, so the helper removal runs at
            // most once.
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
