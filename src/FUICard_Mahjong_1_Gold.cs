/*
 * Binds the Card_Mahjong_1_Gold component of the Slots_Mahjong@MahjongGame FairyGUI package to an
 * FUI entity with typed icon and mask image fields. Instances are created through
 * ComponentFactory, and the AwakeSystem forwards the GObject that comes with the awake call to the
 * instance Awake. Awake sets the fields and records the wrapper in GObjectHelper, which
 * GetFromPool consults, and Dispose removes that record.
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
	/// Marked with ObjectSystem so the framework picks up this handler for awaking the component
	/// with a GObject argument.
	/// </summary>
	[ObjectSystem]
	public class FUICard_Mahjong_1_GoldAwakeSystem : AwakeSystem<FUICard_Mahjong_1_Gold, GObject>
	{
		public override void Awake(FUICard_Mahjong_1_Gold self, GObject go)
		{
			self.Awake(go);
		}
	}
    public sealed class FUICard_Mahjong_1_Gold : FUI
    {
        public const string UIPackageName = "Slots_Mahjong@MahjongGame";
        public const string UIResName = "Card_Mahjong_1_Gold";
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
        
        public static FUICard_Mahjong_1_Gold CreateInstance()
        {
            // Builds a new GObject synchronously on every call, so nothing is reused here;
            // GetFromPool is the path that wraps an existing object.
            return ComponentFactory.Create<FUICard_Mahjong_1_Gold, GObject>(CreateGObject(), false);
        }

        public static ETTask<FUICard_Mahjong_1_Gold> CreateInstanceAsync(Entity domain)
        {
            var tcs = new ETTaskCompletionSource<FUICard_Mahjong_1_Gold>();
            CreateGObjectAsync((go) =>
            {
                tcs.SetResult(ComponentFactory.Create<FUICard_Mahjong_1_Gold, GObject>(go, false));
            });
            return tcs.Task;
        }
        
        public static FUICard_Mahjong_1_Gold Create(GObject go)
        {
            return ComponentFactory.Create<FUICard_Mahjong_1_Gold, GObject>(go, false);
        }
        
        public static FUICard_Mahjong_1_Gold GetFromPool(GObject go)
        {
            FUICard_Mahjong_1_Gold fui = GObjectHelper.Get<FUICard_Mahjong_1_Gold>(go);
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
            // An empty or whitespace name falls back to the entity Id, so an Id of 42 gives the
            // name "42".
            if (string.IsNullOrWhiteSpace(this.Name))
                this.Name = this.Id.ToString();
                
            self = (GComponent)go;
            GObjectHelper.Add(self, this);
            GComponent com = go.asCom;
            if ( com != null )
            {
                // Children are found by name; a missing child leaves the field null, while a child
                // of another type makes the cast throw.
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
            GObjectHelper.Remove(self);
            self = null;
            icon = null;
            mask = null;
        }
    }
}
