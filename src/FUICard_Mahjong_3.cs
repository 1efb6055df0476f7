/*
 * Wraps the Card_Mahjong_3 component of the Slots_Mahjong@MahjongGame FairyGUI package as an FUI
 * entity with icon and mask image fields. The static creators produce or accept a GObject and wrap
 * it through ComponentFactory. The AwakeSystem forwards the GObject to Awake, which binds the
 * images and links the object to this wrapper in GObjectHelper; Dispose breaks that link and
 * clears the fields.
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
	/// ObjectSystem marks this as the awake handler for this component when it is awaked with a
	/// GObject.
	/// </summary>
	[ObjectSystem]
	public class FUICard_Mahjong_3AwakeSystem : AwakeSystem<FUICard_Mahjong_3, GObject>
	{
		public override void Awake(FUICard_Mahjong_3 self, GObject go)
		{
			self.Awake(go);
		}
	}
    public sealed class FUICard_Mahjong_3 : FUI
    {
        public const string UIPackageName = "Slots_Mahjong@MahjongGame";
        public const string UIResName = "Card_Mahjong_3";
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
        
        public static FUICard_Mahjong_3 CreateInstance()
        {
            return ComponentFactory.Create<FUICard_Mahjong_3, GObject>(CreateGObject(), false);
        }

        public static ETTask<FUICard_Mahjong_3> CreateInstanceAsync(Entity domain)
        {
            // Bridges FairyGUI's asynchronous creation callback to an ETTask; the entity is
            // created only once the callback delivers the object.
            var tcs = new ETTaskCompletionSource<FUICard_Mahjong_3>();
            CreateGObjectAsync((go) =>
            {
                tcs.SetResult(ComponentFactory.Create<FUICard_Mahjong_3, GObject>(go, false));
            });
            return tcs.Task;
        }
        
        public static FUICard_Mahjong_3 Create(GObject go)
        {
            return ComponentFactory.Create<FUICard_Mahjong_3, GObject>(go, false);
        }
        
        public static FUICard_Mahjong_3 GetFromPool(GObject go)
        {
            FUICard_Mahjong_3 fui = GObjectHelper.Get<FUICard_Mahjong_3>(go);
            if (fui == null)
            {
                fui = Create(go);
            }
            fui.isFromFGUIPool = true;
            return fui;
        }

        public void Awake(GObject go)
        {
            // Without an object there is nothing to bind, so all fields stay unset.
            if ( go == null )
                return;

            GObject = go;
            if (string.IsNullOrWhiteSpace(this.Name))
                this.Name = this.Id.ToString();
                
            // The cast throws for a non-component object; the reference is kept as the key Dispose
            // removes from GObjectHelper.
            self = (GComponent)go;
            GObjectHelper.Add(self, this);
            GComponent com = go.asCom;
            if ( com != null )
            {
                // Both images are resolved by child name; a missing name leaves the field null,
                // and a non-image child makes the cast throw.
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
