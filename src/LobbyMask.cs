/*
 * Wraps the "LobbyMask" component of the "Lobby" FairyGUI package in an ET component, binding
 * three graph children, "mask1" to "mask3", and the transition "t0" by name. ComponentFactory
 * creation runs the awake system below, and Awake binds these and registers the wrapper in
 * GObjectHelper keyed by the component. GetFromPool reuses a registered wrapper, and Dispose
 * unregisters it and clears the fields.
 */
using System.Collections.Generic;
using FairyGUI;
using ETModel;

namespace ETHotfix
{
    [ObjectSystem]
    public class FUILobbyMaskAwakeSystem : AwakeSystem<FUILobbyMask,GObject>
    {
        public override void Awake(FUILobbyMask self,GObject go)
        {
            self.Awake(go);
        }
    }
    public sealed class FUILobbyMask : FUI
    {
		
        public const string UIPackageName = "Lobby";
        public const string UIResName = "LobbyMask";
        public FairyGUI.GComponent self;
        public FairyGUI.GGraph mask1;
        public FairyGUI.GGraph mask2;
        public FairyGUI.GGraph mask3;
        /// <summary>
        /// Bound in Awake but never played anywhere in this class.
        /// </summary>
        public FairyGUI.Transition t0;
        private static GObject CreateGObject()
        {
            return UIPackage.CreateObject(UIPackageName, UIResName);
        }
        private static void CreateGObjectAsync(UIPackage.CreateObjectCallback result)
        {
            UIPackage.CreateObjectAsync(UIPackageName, UIResName,result);
        }
        public static FUILobbyMask CreateInstance()
        {
            return ComponentFactory.Create<FUILobbyMask, FairyGUI.GObject>(CreateGObject());
        }

        public static ETTask<FUILobbyMask> CreateInstanceAsync(Entity domain)
		{

			ETTaskCompletionSource<FUILobbyMask> tcs = new ETTaskCompletionSource<FUILobbyMask>();
			CreateGObjectAsync(go => { tcs.SetResult(ComponentFactory.Create<FUILobbyMask, FairyGUI.GObject >(go));
			});
			return tcs.Task;
		}
        
        public static FUILobbyMask Create(FairyGUI.GObject go)
        {
            return ComponentFactory.Create<FUILobbyMask, FairyGUI.GObject>(go);
        }
        
        public static FUILobbyMask GetFromPool(FairyGUI.GObject go)
        {
            // Returns the wrapper registered for go by an earlier Awake, so repeated calls with
            // one GObject share one instance.
            var ui = GObjectHelper.Get<FUILobbyMask>(go);
            if (ui == null)
            {
                ui = (FUILobbyMask)Create(go);
            }

            ui.isFromFGUIPool = true;
            return ui;
        }

        public void Awake(FairyGUI.GObject go)
		{
			if (go == null)
			{
				return;
			}
            GObject = go;
            if (string.IsNullOrWhiteSpace(Name))
                Name = Id.ToString();
            // The cast is to GComponent, so the root need not be a button; a GObject that is not a
            // component throws here.
            self = (FairyGUI.GComponent)go;
            GObjectHelper.Add(self,this);
            var com = go.asCom;
            if (com != null)
            {
                // A child missing under its name leaves the field null; a child of a type other
                // than GGraph throws.
                mask1 = (FairyGUI.GGraph)com.GetChild("mask1");
                mask2 = (FairyGUI.GGraph)com.GetChild("mask2");
                mask3 = (FairyGUI.GGraph)com.GetChild("mask3");
                t0 = com.GetTransition("t0");
            }
		}
		
		public override void Dispose()
        {
			if (IsDisposed)
			{
				return;
			}

			base.Dispose();
            // Runs while self is still set, since the component is the key for removing the
            // registration.
            GObjectHelper.Remove(self);
            self = null;
            mask1 = null;
            mask2 = null;
            mask3 = null;
            t0 = null;


        }
    }
}
