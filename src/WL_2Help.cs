/*
 * Wraps the WL_2Help component of the Slots_WL_2@WL_2Game package and builds two nested wrappers
 * from its children: BaseWindow through FUIWindow_Help.Create and help through
 * FUIWL_2Help_Content.Create. The AwakeSystem passes the GObject to Awake, which registers the
 * outer wrapper with GObjectHelper and then creates the nested ones. Dispose disposes both nested
 * wrappers after the outer one, so their lifetime is tied to this wrapper.
 */
using UnityEngine;
using FairyGUI;
using ETModel;

namespace ETHotfix
{
	[ObjectSystem]
	public class FUIWL_2HelpAwakeSystem : AwakeSystem<FUIWL_2Help,GObject> 
	{
		public override void Awake(FUIWL_2Help self, GObject go)
		{
			self.Awake(go);
		}
	}
    public sealed class FUIWL_2Help : FUI
    {
        public const string UIPackageName = "Slots_WL_2@WL_2Game";
        public const string UIResName = "WL_2Help";

        public GComponent self;
        public FUIWindow_Help BaseWindow;
        public FUIWL_2Help_Content help;


        private static GObject CreateGObject()
        {
            return UIPackage.CreateObject(UIPackageName, UIResName);
        }

        private static void CreateGObjectAsync(UIPackage.CreateObjectCallback result)
        {
            UIPackage.CreateObjectAsync(UIPackageName, UIResName, result);
        }

        public static FUIWL_2Help CreateInstance()
        {
            return ComponentFactory.Create<FUIWL_2Help, GObject>(CreateGObject(), false);
        }

        public static ETTask<FUIWL_2Help> CreateInstanceAsync(Entity domain)
        {
            // The wrapper, and with it the nested wrappers, is created inside the callback once
            // the package delivers the object.
            ETTaskCompletionSource<FUIWL_2Help> tcs = new ETTaskCompletionSource<FUIWL_2Help>();
            CreateGObjectAsync(delegate (GObject go)
            {
                tcs.SetResult(ComponentFactory.Create<FUIWL_2Help, GObject>(go, false));
            });
            return tcs.Task;
        }

        public static FUIWL_2Help Create(GObject go)
        {
            return ComponentFactory.Create<FUIWL_2Help, GObject>(go, false);
        }

        public static FUIWL_2Help GetFromPool(GObject go)
        {
            // Returns the outer wrapper registered for go if there is one, and otherwise creates a
            // new one.
            FUIWL_2Help group = GObjectHelper.Get<FUIWL_2Help>(go);
            if (group == null)
            {
                group = Create(go);
            }
            group.isFromFGUIPool = true;
            return group;
        }

        public void Awake(GObject go)
        {
            if (go == null)
                return;
            GObject = go;
            // A blank Name takes the Id as text, for example an Id of 9 gives "9".
            if (string.IsNullOrWhiteSpace(Name))
            {
                Name = Id.ToString();
            }
            self = (GComponent)go;
            GObjectHelper.Add(self, this);
            GComponent com = go.asCom;
            if (com != null)
            {
                // Uses Create rather than GetFromPool, so every Awake makes new nested wrappers
                // instead of reusing any registered for these children.
                BaseWindow = FUIWindow_Help.Create(com.GetChild("BaseWindow"));
                help = FUIWL_2Help_Content.Create(com.GetChild("help"));
            }
        }
        public override void Dispose()
        {
            if (IsDisposed)
                return;

            base.Dispose();
            GObjectHelper.Remove(self);
            self = null;
            // This wrapper owns the nested ones. They are disposed after base.Dispose and the
            // GObjectHelper removal, and then their fields are cleared.
            BaseWindow.Dispose();
            BaseWindow = null;
            help.Dispose();
            help = null;
        }
    }

}
