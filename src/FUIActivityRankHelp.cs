/*
 * Binds the ActivityRankHelp resource of the Activity package to an ET component that holds a
 * single child wrapper, BaseWindow. Both the synchronous and the async path go through
 * ComponentFactory.Create and the awake system. Awake then records the GObject, registers the
 * wrapper with GObjectHelper and wraps the BaseWindow child. Dispose reverses these steps.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using UnityEngine;
using FairyGUI;
using ETModel;
namespace ETHotfix
{
	[ObjectSystem]
	public class FUIActivityRankHelpAwakeSystem : AwakeSystem<FUIActivityRankHelp, GObject>
	{
		public override void Awake(FUIActivityRankHelp self, GObject go)
		{
			self.Awake(go);
		}
	}
    ///<Summary>
    /// Generate from FairyGUI
    ///</Summary>
    public sealed class FUIActivityRankHelp : FUI
    {
        public const string UIPackageName = "Activity";
        public const string UIResName = "ActivityRankHelp";

        public FairyGUI.GComponent self;
        public ETHotfix.FUIWindow_Help BaseWindow;

        private static GObject CreateGObject()
        {
            return UIPackage.CreateObject(UIPackageName, UIResName);
        }

        private static void CreateGObjectAsync(UIPackage.CreateObjectCallback result)
        {
            UIPackage.CreateObjectAsync(UIPackageName, UIResName, result);
        }

        public static FUIActivityRankHelp CreateInstance()
        {
            return ComponentFactory.Create<FUIActivityRankHelp, GObject>(CreateGObject(), false);
        }

        /// <summary>
        /// Resolves only when CreateObjectAsync invokes the callback; the created wrapper is set as
        /// the task result there.
        /// </summary>
        public static async ETTask<FUIActivityRankHelp> CreateInstanceAsync(Entity domain)
        {
            ETTaskCompletionSource<FUIActivityRankHelp> tcs = new ETTaskCompletionSource<FUIActivityRankHelp>();
            CreateGObjectAsync((go) =>
            {
            	tcs.SetResult(ComponentFactory.Create<FUIActivityRankHelp, GObject>(go, false));
            });
            return await tcs.Task;
        }

        public static FUIActivityRankHelp Create(GObject go)
        {
            return ComponentFactory.Create<FUIActivityRankHelp, GObject>(go, false);
        }

        public static FUIActivityRankHelp GetFromPool(GObject go)
        {
            // A GObject already bound by Awake yields its existing wrapper instead of a second
            // one.
            var ui = GObjectHelper.Get<FUIActivityRankHelp>(go);
            if (ui == null)
            {
                ui = FUIActivityRankHelp.Create(go);
            }
            ui.isFromFGUIPool = true;
            return ui;
        }

        public void Awake(GObject go)
        {
            if (go == null)
            {
                return;
            }
            GObject = go;
            if (string.IsNullOrWhiteSpace(Name))
            {
                Name = Id.ToString();
            }
            // The explicit cast throws InvalidCastException when go is not a GComponent, so Awake
            // stops before the wrapper is registered.
            self = (FairyGUI.GComponent)go;
            GObjectHelper.Add(self, this);

            GComponent com = go.asCom;
            if (com != null)
            {
                // The child is looked up by its name in the package, so that name must match the
                // authored component.
                this.BaseWindow = ETHotfix.FUIWindow_Help.Create(com.GetChild("BaseWindow"));
            }

        }

        public override void Dispose()
        {
            // A repeated call returns at once, so BaseWindow, already nulled, is never touched
            // again.
            if (IsDisposed)
            {
                return;
            }
            
            base.Dispose();
            GObjectHelper.Remove(self);
            self = null;
			this.BaseWindow.Dispose();
            this.BaseWindow = null;
        }
    }
}
