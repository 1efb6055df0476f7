/*
 * Wraps the button built from the Item_RedPacket resource of the Slots_WL_2@WL_2Game package and
 * binds its JpTypeControl controller, one image, five movie clips and two transitions to fields.
 * The static factories either build a new GObject from the package, synchronously or through a
 * callback, or wrap one the caller already has, and pass it to ComponentFactory.Create.
 * GetFromPool is the exception: it first tries to reuse a registered wrapper. Awake caches the
 * children by name and registers the wrapper with GObjectHelper, and Dispose removes that
 * registration and clears the cached fields.
 */
using UnityEngine;
using FairyGUI;
using ETModel;

namespace ETHotfix
{
    public sealed class FUIItem_RedPacket : FUI
    {
        public const string UIPackageName = "Slots_WL_2@WL_2Game";
        public const string UIResName = "Item_RedPacket";

        public GButton self;
        public Controller JpTypeControl;
        public GImage show_anim;
        public GMovieClip win_anim;
        public GMovieClip grandJP;
        public GMovieClip majorJP;
        public GMovieClip miniJP;
        public GMovieClip minorJP;

        public Transition show;
        public Transition open_JP;


        private static GObject CreateGObject()
        {
            return UIPackage.CreateObject(UIPackageName, UIResName);
        }

        private static void CreateGObjectAsync(UIPackage.CreateObjectCallback result)
        {
            UIPackage.CreateObjectAsync(UIPackageName, UIResName, result);
        }

        public static FUIItem_RedPacket CreateInstance()
        {
            return ComponentFactory.Create<FUIItem_RedPacket, GObject>(CreateGObject(), false);
        }

        public static ETTask<FUIItem_RedPacket> CreateInstanceAsync(Entity domain)
        {
            // The task completes only when the package calls back, so the wrapper is created
            // inside the callback and does not exist until the task finishes.
            ETTaskCompletionSource<FUIItem_RedPacket> tcs = new ETTaskCompletionSource<FUIItem_RedPacket>();
            CreateGObjectAsync(delegate (GObject go)
            {
                tcs.SetResult(ComponentFactory.Create<FUIItem_RedPacket, GObject>(go, false));
            });
            return tcs.Task;
        }

        public static FUIItem_RedPacket Create(GObject go)
        {
            return ComponentFactory.Create<FUIItem_RedPacket, GObject>(go, false);
        }

        public static FUIItem_RedPacket GetFromPool(GObject go)
        {
            // Awake registers each wrapper under its GObject with GObjectHelper.Add, so a later
            // call for the same object can return that wrapper instead of creating a second one.
            FUIItem_RedPacket group = GObjectHelper.Get<FUIItem_RedPacket>(go);
            if (group == null)
            {
                group = Create(go);
            }
            // Set on both paths, whether the wrapper was found or newly created.
            group.isFromFGUIPool = true;
            return group;
        }

        public void Awake(GObject go)
        {
            // With a null object, no field is bound and nothing is registered.
            if (go == null)
                return;
            GObject = go;
            // A blank or whitespace Name falls back to the Id, so an Id of 42 gives the name "42".
            // A name that is already set is kept.
            if (string.IsNullOrWhiteSpace(Name))
            {
                Name = Id.ToString();
            }
            // The cast throws InvalidCastException if the object is not a button.
            self = (GButton)go;
            GObjectHelper.Add(self, this);
            GComponent com = go.asCom;
            // A child or transition missing from the component leaves its field null, because
            // casting null succeeds.
            if (com != null)
            {
                JpTypeControl = com.GetController("JpTypeControl");
                show_anim = (GImage)com.GetChild("show_anim");
                win_anim = (GMovieClip)com.GetChild("win_anim");
                grandJP = (GMovieClip)com.GetChild("grandJP");
                majorJP = (GMovieClip)com.GetChild("majorJP");
                miniJP = (GMovieClip)com.GetChild("miniJP");
                minorJP = (GMovieClip)com.GetChild("minorJP");
                show = com.GetTransition("show");
                open_JP = com.GetTransition("open_JP");
            }
        }
        public override void Dispose()
        {
            // A repeated call returns here, so the registration is removed only once.
            if (IsDisposed)
                return;

            base.Dispose();
            GObjectHelper.Remove(self);
            self = null;
            JpTypeControl = null;
            show_anim = null;
            win_anim = null;
            grandJP = null;
            majorJP = null;
            miniJP = null;
            minorJP = null;
            show = null;
            open_JP = null;
        }
    }

}
