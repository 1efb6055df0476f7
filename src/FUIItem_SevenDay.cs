/*
 * Wraps the Weal package's Item_SevenDay component as an ET component and caches four controllers,
 * four loaders and a day text field, each looked up by name. Creation goes through
 * ComponentFactory.Create with the GObject, and Awake does the binding: it stores the GObject,
 * registers the wrapper with GObjectHelper and fills the fields. Dispose reverses the registration
 * and clears each field.
 */
using FairyGUI;
using ETModel;

namespace ETHotfix
{
    public sealed class FUIItem_SevenDay : FUI
    {
        public const string UIPackageName = "Weal";
        public const string UIResName = "Item_SevenDay";

        public GComponent self;
        public Controller daysControl;
        public Controller state;
        public Controller AddControl;
        public Controller dayControl;
        public GLoader bg;
        public GLoader icon;
        public GLoader have_gold;
        public GLoader award;
        public GTextField day;
        private static GObject CreateGObject()
        {
            return UIPackage.CreateObject(UIPackageName, UIResName);
        }
        private static void CreateGObjectAsync(UIPackage.CreateObjectCallback result)
        {
            UIPackage.CreateObjectAsync(UIPackageName, UIResName, result);
        }
        
        /// <summary>
        /// This is the synchronous counterpart of CreateInstanceAsync: the object is built from the
        /// package immediately and then handed to the factory.
        /// </summary>
        public static FUIItem_SevenDay CreateInstance()
        {
            return ComponentFactory.Create<FUIItem_SevenDay, GObject>(CreateGObject());
        }
        public static ETTask<FUIItem_SevenDay> CreateInstanceAsync(Entity domain)
        {
            var tcs = new ETTaskCompletionSource<FUIItem_SevenDay>();
            CreateGObjectAsync(result => 
            {
                tcs.SetResult(ComponentFactory.Create<FUIItem_SevenDay,GObject>(result));
            }); 
            return tcs.Task;
        }
        public static FUIItem_SevenDay Create(GObject go)
        {
            return ComponentFactory.Create<FUIItem_SevenDay, GObject>(go);
        }
        /// <summary>
        /// Looking up go first means a GObject that already has a registered wrapper does not get a
        /// second component.
        /// </summary>
        public static FUIItem_SevenDay GetFromPool(GObject go)
        {
            var fui = GObjectHelper.Get<FUIItem_SevenDay>(go);
            if (fui == null)
            {
                fui = FUIItem_SevenDay.Create(go);
            }
            fui.isFromFGUIPool = true;
            return fui;
        }
        
        public void Awake(FairyGUI.GObject go)
        {
            if (go == null)
                return;

            GObject = go;

            // A component without a name falls back to its numeric Id, so an Id of 42 gives the
            // Name "42".
            if (string.IsNullOrWhiteSpace(Name))
                Name = Id.ToString();

            self = (GComponent)go;
            GObjectHelper.Add(self, this);

            // asCom is non-null here because self has already been cast to a GComponent.
            var childCom = go.asCom;
            if (childCom != null)
            {
                daysControl = childCom.GetController("daysControl");
                state = childCom.GetController("state");
                AddControl = childCom.GetController("AddControl");
                dayControl = childCom.GetController("dayControl");

                // When no child has the given name, GetChild returns null and casting null
                // succeeds, so the field simply stays null.
                bg = (GLoader)childCom.GetChild("bg");
                icon = (GLoader)childCom.GetChild("icon");
                have_gold = (GLoader)childCom.GetChild("have_gold");
                award = (GLoader)childCom.GetChild("award");
                
                day = (GTextField)childCom.GetChild("day");
            }
        }

        public override void Dispose()
        {
            if (IsDisposed)
            {
                return;
            }

            // The base disposal runs before the wrapper is removed from GObjectHelper.
            base.Dispose();
            
            GObjectHelper.Remove(self);
            self = null;
            daysControl = null;
            state = null;
            AddControl = null;
            dayControl = null;
            
            bg = null;
            icon = null;
            have_gold = null;
            award = null;
            
            day = null;
        }
    }
}
