/*
 * Wraps the StarLightPrincess_BuyFree_Dialog component as an ET entity holding the Gold text field
 * and two buttons, Btn_Sure and Btn_Cancel. CreateInstance, CreateInstanceAsync and Create each
 * pass a FairyGUI object to ComponentFactory.Create, whose awake event the AwakeSystem here
 * forwards to Awake. Awake then caches the three children by name. The buttons are plain GButton
 * references, so Dispose owns no nested wrappers and only clears fields after removing the
 * component.
 */
using ETModel;
using FairyGUI;

namespace ETHotfix
{
    [ObjectSystem]
    public class FUIStarLightPrincess_BuyFree_DialogAwakeSystem : AwakeSystem<FUIStarLightPrincess_BuyFree_Dialog,FairyGUI.GObject>
    {
        public override void Awake(FUIStarLightPrincess_BuyFree_Dialog self, FairyGUI.GObject go)
        {
            self.Awake(go);
        }
    }
    public sealed class FUIStarLightPrincess_BuyFree_Dialog : FUI
    {
        public const string UIPackageName = "Slots_StarLightPrincess@StarLightPrincessGame";

        public const string UIResName = "StarLightPrincess_BuyFree_Dialog";

        public FairyGUI.GComponent self;
        public FairyGUI.GTextField Gold;
        public FairyGUI.GButton Btn_Sure;
        public FairyGUI.GButton Btn_Cancel;

        static FairyGUI.GObject CreateGObject()
        {
            return UIPackage.CreateObject(UIPackageName, UIResName);
        }

        static void CreateGObjectAsync(UIPackage.CreateObjectCallback result)
        {
            UIPackage.CreateObjectAsync(UIPackageName, UIResName, result);
        }
        public static FUIStarLightPrincess_BuyFree_Dialog CreateInstance()
        {
            // Builds the object from the package at call time and wraps it in the same call. If
            // CreateObject yields null, the wrapper stays unbound because Awake returns early.
            return ComponentFactory.Create<FUIStarLightPrincess_BuyFree_Dialog, FairyGUI.GObject>(CreateGObject(), false);
        }
        public static async ETTask<FUIStarLightPrincess_BuyFree_Dialog> CreateInstanceAsync(Entity domain)
        {
            ETTaskCompletionSource<FUIStarLightPrincess_BuyFree_Dialog> tcs = new ETTaskCompletionSource<FUIStarLightPrincess_BuyFree_Dialog>();

            CreateGObjectAsync((go)=>
            {
                tcs.SetResult(ComponentFactory.Create<FUIStarLightPrincess_BuyFree_Dialog, FairyGUI.GObject>(go, false));
            });
            return await tcs.Task;
        }
        public static FUIStarLightPrincess_BuyFree_Dialog Create(FairyGUI.GObject go)
        {
            return ComponentFactory.Create<FUIStarLightPrincess_BuyFree_Dialog, FairyGUI.GObject>(go, false);
        }

        public static FUIStarLightPrincess_BuyFree_Dialog GetFromPool(FairyGUI.GObject go)
        {
            FUIStarLightPrincess_BuyFree_Dialog fui = go.Get<FUIStarLightPrincess_BuyFree_Dialog>();
            if (fui == null)
            {
                fui = FUIStarLightPrincess_BuyFree_Dialog.Create(go);
            }
            // Set even for a freshly created wrapper, so every instance returned from here is
            // marked as pooled.
            fui.isFromFGUIPool = true;
            return fui;
        }

        public void Awake(FairyGUI.GObject go)
        {
            if(go == null)
            {
                return;
            }

            this.GObject = go;
            if (string.IsNullOrWhiteSpace(this.Name))
            {
                this.Name = this.Id.ToString();
            }
            self = (FairyGUI.GComponent)go;
            self.Add(this);
            var com = go.asCom;
            // com is the same object as self, since asCom follows a successful cast, so this
            // branch runs whenever that cast succeeded.
            if(com != null)
            {
                Gold = (FairyGUI.GTextField)com.GetChild("Gold");
                Btn_Sure = (FairyGUI.GButton)com.GetChild("Btn_Sure");
                Btn_Cancel = (FairyGUI.GButton)com.GetChild("Btn_Cancel");
            }
        }
        public override void Dispose()
        {
            if (this.IsDisposed)
            {
                return;
            }
            // Base disposal comes first. self must still be set at this point, which holds only if
            // Awake received a non-null object.
            base.Dispose();

            self.Remove();
            self = null;
            Gold = null;
            Btn_Sure = null;
            Btn_Cancel = null;
        }
    }
}
