/*
 * Wraps the Activity resource of the Activity FairyGUI package in an ET component and binds its
 * named controller and child components to typed fields. Every creation path ends in
 * ComponentFactory.Create with a GObject. That call runs the awake system below and so reaches
 * Awake, where the wrapper registers itself with GObjectHelper and builds a wrapper for each
 * child. GetFromPool reuses a wrapper already registered for a GObject. Dispose undoes Awake: it
 * unregisters the GObject and disposes the child wrappers Awake created.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using UnityEngine;
using FairyGUI;
using ETModel;
namespace ETHotfix
{
	/// <summary>
	/// Registered through the ObjectSystem attribute; it hands the GObject passed to
	/// ComponentFactory.Create on to Awake.
	/// </summary>
	[ObjectSystem]
	public class FUIActivityAwakeSystem : AwakeSystem<FUIActivity, GObject>
	{
		public override void Awake(FUIActivity self, GObject go)
		{
			self.Awake(go);
		}
	}
    ///<Summary>
    /// Generate from FairyGUI
    ///</Summary>
    public sealed class FUIActivity : FUI
    {
        public const string UIPackageName = "Activity";
        public const string UIResName = "Activity";

        public FairyGUI.GComponent self;
        public FairyGUI.Controller ViewControl;
        public ETHotfix.FUIBaseWindow BaseWindow;
        public ETHotfix.FUIActivity_Tab Activity_Tab;
        public ETHotfix.FUIGoldenWealth GoldenWealth_Component;
        public ETHotfix.FUIActivity_Rank Rank_Component;
        public ETHotfix.FUIFreeGold Btn_FreeGold;

        private static GObject CreateGObject()
        {
            return UIPackage.CreateObject(UIPackageName, UIResName);
        }

        private static void CreateGObjectAsync(UIPackage.CreateObjectCallback result)
        {
            UIPackage.CreateObjectAsync(UIPackageName, UIResName, result);
        }

        public static FUIActivity CreateInstance()
        {
            return ComponentFactory.Create<FUIActivity, GObject>(CreateGObject(), false);
        }

        /// <summary>
        /// The completion source turns the package callback into an awaitable result, and the
        /// wrapper exists only after that callback runs.
        /// </summary>
        public static async ETTask<FUIActivity> CreateInstanceAsync(Entity domain)
        {
            ETTaskCompletionSource<FUIActivity> tcs = new ETTaskCompletionSource<FUIActivity>();
            CreateGObjectAsync((go) =>
            {
            	tcs.SetResult(ComponentFactory.Create<FUIActivity, GObject>(go, false));
            });
            return await tcs.Task;
        }

        public static FUIActivity Create(GObject go)
        {
            return ComponentFactory.Create<FUIActivity, GObject>(go, false);
        }

        public static FUIActivity GetFromPool(GObject go)
        {
            // Returns the wrapper already bound to go by an earlier Awake, if any; the flag below
            // is set whether the wrapper was found or newly made.
            var ui = GObjectHelper.Get<FUIActivity>(go);
            if (ui == null)
			{
				ui = FUIActivity.Create(go);
			}
			ui.isFromFGUIPool = true;
			return ui;
        }

        public void Awake(GObject go)
        {
            // A null object leaves every field unset and the wrapper unregistered.
            if (go == null)
            {
                return;
            }
            GObject = go;
            // Gives an unnamed wrapper its entity Id as text, e.g. Id 1001 becomes the name
            // "1001".
            if (string.IsNullOrWhiteSpace(Name))
            {
                Name = Id.ToString();
            }
            self = (FairyGUI.GComponent)go;
            GObjectHelper.Add(self, this);

            GComponent com = go.asCom;
            if (com != null)
            {
                ViewControl = com.GetController("ViewControl");
                this.BaseWindow = ETHotfix.FUIBaseWindow.Create(com.GetChild("BaseWindow"));
                Activity_Tab = ETHotfix.FUIActivity_Tab.Create(com.GetChild("Activity_Tab"));
                GoldenWealth_Component = ETHotfix.FUIGoldenWealth.Create(com.GetChild("GoldenWealth_Component"));
                Rank_Component = ETHotfix.FUIActivity_Rank.Create(com.GetChild("Rank_Component"));
                Btn_FreeGold = ETHotfix.FUIFreeGold.Create(com.GetChild("Btn_FreeGold"));
            }

        }

        public override void Dispose()
        {
            if (IsDisposed)
            {
                return;
            }
            
            base.Dispose();
            // Drops the GObject-to-wrapper link that Awake added, so GetFromPool stops returning
            // this instance.
            GObjectHelper.Remove(self);
            self = null;
			ViewControl = null;
			// Each child wrapper that Awake created is disposed before its field is cleared.
			this.BaseWindow.Dispose();
            this.BaseWindow = null;
			Activity_Tab.Dispose();
            Activity_Tab = null;
			GoldenWealth_Component.Dispose();
            GoldenWealth_Component = null;
			Rank_Component.Dispose();
            Rank_Component = null;
			Btn_FreeGold.Dispose();
            Btn_FreeGold = null;
        }
    }
}
