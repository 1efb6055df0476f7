/*
 * Wraps the WL_2FreeGameWin component of the Slots_WL_2@WL_2Game package. It binds a 3D loader,
 * the text fields freeWinText and freeGameText, the button Btn_KembaliKeGame and transition t0.
 * The AwakeSystem passes the GObject to Awake, which fills these fields by child name and
 * registers the wrapper with GObjectHelper. The factories build the component from the package, by
 * direct call or by callback, or wrap an existing GObject, and GetFromPool reuses a registered
 * wrapper. Dispose reverses the registration and nulls every field.
 */
using UnityEngine;
using FairyGUI;
using ETModel;

namespace ETHotfix
{
	[ObjectSystem]
	public class FUIWL_2FreeGameWinAwakeSystem : AwakeSystem<FUIWL_2FreeGameWin,GObject> 
	{
		public override void Awake(FUIWL_2FreeGameWin self, GObject go)
		{
			self.Awake(go);
		}
	}
    public sealed class FUIWL_2FreeGameWin : FUI
    {
        public const string UIPackageName = "Slots_WL_2@WL_2Game";
        public const string UIResName = "WL_2FreeGameWin";

        public GComponent self;
        public GLoader3D spine_GLoader3D;
        public GTextField freeWinText;
        public GTextField freeGameText;
        public GButton Btn_KembaliKeGame;
        public Transition t0;


        private static GObject CreateGObject()
        {
            return UIPackage.CreateObject(UIPackageName, UIResName);
        }

        private static void CreateGObjectAsync(UIPackage.CreateObjectCallback result)
        {
            UIPackage.CreateObjectAsync(UIPackageName, UIResName, result);
        }

        public static FUIWL_2FreeGameWin CreateInstance()
        {
            return ComponentFactory.Create<FUIWL_2FreeGameWin, GObject>(CreateGObject(), false);
        }

        public static ETTask<FUIWL_2FreeGameWin> CreateInstanceAsync(Entity domain)
        {
            // Completes only when the package invokes the callback, and the wrapper is created
            // there.
            ETTaskCompletionSource<FUIWL_2FreeGameWin> tcs = new ETTaskCompletionSource<FUIWL_2FreeGameWin>();
            CreateGObjectAsync(delegate (GObject go)
            {
                tcs.SetResult(ComponentFactory.Create<FUIWL_2FreeGameWin, GObject>(go, false));
            });
            return tcs.Task;
        }

        public static FUIWL_2FreeGameWin Create(GObject go)
        {
            return ComponentFactory.Create<FUIWL_2FreeGameWin, GObject>(go, false);
        }

        public static FUIWL_2FreeGameWin GetFromPool(GObject go)
        {
            // A wrapper that Awake already registered for go is returned as is, and only an
            // unregistered object gets a new one.
            FUIWL_2FreeGameWin group = GObjectHelper.Get<FUIWL_2FreeGameWin>(go);
            if (group == null)
            {
                group = Create(go);
            }
            // Set whether the wrapper was reused or created.
            group.isFromFGUIPool = true;
            return group;
        }

        public void Awake(GObject go)
        {
            if (go == null)
                return;
            GObject = go;
            // A blank Name becomes the Id as text, for example an Id of 12 gives "12".
            if (string.IsNullOrWhiteSpace(Name))
            {
                Name = Id.ToString();
            }
            // The cast throws InvalidCastException if go is not a GComponent.
            self = (GComponent)go;
            GObjectHelper.Add(self, this);
            GComponent com = go.asCom;
            // Each child is cast to its expected type: a missing child leaves its field null, but
            // one of the wrong type throws.
            if (com != null)
            {
                spine_GLoader3D = (GLoader3D)com.GetChild("spine_GLoader3D");
                freeWinText = (GTextField)com.GetChild("freeWinText");
                freeGameText = (GTextField)com.GetChild("freeGameText");
                Btn_KembaliKeGame = (GButton)com.GetChild("Btn_KembaliKeGame");
                t0 = com.GetTransition("t0");
            }
        }
        public override void Dispose()
        {
            // The guard makes repeat calls return at once. Otherwise the base is disposed before
            // the GObjectHelper entry is removed.
            if (IsDisposed)
                return;

            base.Dispose();
            GObjectHelper.Remove(self);
            self = null;
            spine_GLoader3D = null;
            freeWinText = null;
            freeGameText = null;
            Btn_KembaliKeGame = null;
            t0 = null;
        }
    }

}
