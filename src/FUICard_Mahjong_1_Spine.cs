/*
 * Gives the Card_Mahjong_1_Spine component of the Slots_Mahjong@MahjongGame FairyGUI package an
 * FUI entity with typed Spine and Boom loader fields. A GObject comes from CreateGObject, its
 * async variant, or the caller, and is handed to ComponentFactory. The AwakeSystem forwards it to
 * Awake, which fills the fields and maps the GObject to this wrapper in GObjectHelper. Dispose
 * removes the mapping before clearing the fields.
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
	/// <summary>
	/// ObjectSystem registration lets the framework find this awake handler for components awaked
	/// with a GObject.
	/// </summary>
	[ObjectSystem]
	public class FUICard_Mahjong_1_SpineAwakeSystem : AwakeSystem<FUICard_Mahjong_1_Spine, GObject>
	{
		public override void Awake(FUICard_Mahjong_1_Spine self, GObject go)
		{
			self.Awake(go);
		}
	}
    public sealed class FUICard_Mahjong_1_Spine : FUI
    {
        public const string UIPackageName = "Slots_Mahjong@MahjongGame";
        public const string UIResName = "Card_Mahjong_1_Spine";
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
        
        public static FUICard_Mahjong_1_Spine CreateInstance()
        {
            return ComponentFactory.Create<FUICard_Mahjong_1_Spine, GObject>(CreateGObject(), false);
        }

        public static ETTask<FUICard_Mahjong_1_Spine> CreateInstanceAsync(Entity domain)
        {
            var tcs = new ETTaskCompletionSource<FUICard_Mahjong_1_Spine>();
            CreateGObjectAsync((go) =>
            {
                tcs.SetResult(ComponentFactory.Create<FUICard_Mahjong_1_Spine, GObject>(go, false));
            });
            return tcs.Task;
        }
        
        public static FUICard_Mahjong_1_Spine Create(GObject go)
        {
            return ComponentFactory.Create<FUICard_Mahjong_1_Spine, GObject>(go, false);
        }
        
        public static FUICard_Mahjong_1_Spine GetFromPool(GObject go)
        {
            // Returns the wrapper already mapped to this GObject when there is one, so a reused
            // pooled object keeps a single entity.
            FUICard_Mahjong_1_Spine fui = GObjectHelper.Get<FUICard_Mahjong_1_Spine>(go);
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
            // A blank Name, such as an empty string or only spaces, is replaced by the Id as text;
            // for example, Id 7 gives "7".
            if (string.IsNullOrWhiteSpace(this.Name))
                this.Name = this.Id.ToString();
                
            self = (GComponent)go;
            GObjectHelper.Add(self, this);
            GComponent com = go.asCom;
            if ( com != null )
            {
                // Each loader is found by child name; if no child has that name the field stays
                // null, and a child of another type makes the cast throw.
                Spine = (FairyGUI.GLoader3D)com.GetChild("Spine");
                Boom = (FairyGUI.GLoader3D)com.GetChild("Boom");
            }
        }

        public override void Dispose()
        {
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
