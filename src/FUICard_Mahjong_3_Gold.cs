/*
 * Binds the Card_Mahjong_3_Gold component of the Slots_Mahjong@MahjongGame FairyGUI package to an
 * FUI entity holding its icon and mask images. A GObject from the package or the caller is wrapped
 * via ComponentFactory, and the AwakeSystem sends it to Awake. Awake fills the fields and
 * registers the wrapper with GObjectHelper, so GetFromPool can reuse it, and Dispose unregisters
 * it before clearing the references.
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
	/// Registered by its ObjectSystem attribute; it forwards the awake call's GObject to the
	/// instance Awake.
	/// </summary>
	[ObjectSystem]
	public class FUICard_Mahjong_3_GoldAwakeSystem : AwakeSystem<FUICard_Mahjong_3_Gold, GObject>
	{
		public override void Awake(FUICard_Mahjong_3_Gold self, GObject go)
		{
			self.Awake(go);
		}
	}
    public sealed class FUICard_Mahjong_3_Gold : FUI
    {
        public const string UIPackageName = "Slots_Mahjong@MahjongGame";
        public const string UIResName = "Card_Mahjong_3_Gold";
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
        
        public static FUICard_Mahjong_3_Gold CreateInstance()
        {
            return ComponentFactory.Create<FUICard_Mahjong_3_Gold, GObject>(CreateGObject(), false);
        }

        public static ETTask<FUICard_Mahjong_3_Gold> CreateInstanceAsync(Entity domain)
        {
            var tcs = new ETTaskCompletionSource<FUICard_Mahjong_3_Gold>();
            CreateGObjectAsync((go) =>
            {
                tcs.SetResult(ComponentFactory.Create<FUICard_Mahjong_3_Gold, GObject>(go, false));
            });
            return tcs.Task;
        }
        
        public static FUICard_Mahjong_3_Gold Create(GObject go)
        {
            return ComponentFactory.Create<FUICard_Mahjong_3_Gold, GObject>(go, false);
        }
        
        public static FUICard_Mahjong_3_Gold GetFromPool(GObject go)
        {
            // Reuses the entity that Awake registered for this object, so one GObject never gets
            // two wrappers through this path.
            FUICard_Mahjong_3_Gold fui = GObjectHelper.Get<FUICard_Mahjong_3_Gold>(go);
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
            // A blank name is replaced by the Id text; for example, Id 42 gives "42".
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
            // Repeated Dispose calls stop here, so the helper removal and base disposal happen
            // once.
            if (this.IsDisposed)
            {
                return;
            }
            base.Dispose();
            // Must run while self still holds the GObject used as the registration key in Awake.
            GObjectHelper.Remove(self);
            self = null;
            icon = null;
            mask = null;
        }
    }
}
