/*
 * Wraps the Activity_Tab component, a bar with a ViewControl controller and two
 * FUIItem_Activity_Tab buttons. Through the AwakeSystem, a GObject from any static creator reaches
 * Awake. Awake binds the controller, builds the two button wrappers and registers itself with
 * GObjectHelper for later lookup by GetFromPool. Dispose reverses those steps in turn.
 */
using FairyGUI;
using System.Collections.Generic;
using ETModel;
namespace ETHotfix
{
	/// <summary>
	/// Gives ComponentFactory a way to call Awake(go) on a new FUIActivity_Tab with the GObject it
	/// was created from.
	/// </summary>
	[ObjectSystem]
	public class FUIActivity_TabAwakeSystem : AwakeSystem<FUIActivity_Tab, GObject> 
	{
		public override void Awake(FUIActivity_Tab self, GObject go)
		{
			self.Awake(go);
		}
	}
	

    public sealed class FUIActivity_Tab: FUI
    {
		public const string UIPackageName = "Activity";
		public const string UIResName = "Activity_Tab";
        public GComponent self;
		public Controller ViewControl;
		public FUIItem_Activity_Tab Btn_GoldenWealth;
		public FUIItem_Activity_Tab Btn_Rank;
		private static GObject CreateGObject()
        {
            return UIPackage.CreateObject(UIPackageName, UIResName);
        }

        private static void CreateGObjectAsync(UIPackage.CreateObjectCallback result)
        {
			UIPackage.CreateObjectAsync(UIPackageName, UIResName, result);
        }
		
		public static FUIActivity_Tab CreateInstance()
        {
			return ComponentFactory.Create<FUIActivity_Tab, GObject>(CreateGObject());
        }

		/// <summary>
		/// The wrapper is created inside the load callback, and the task completes only when that
		/// callback runs.
		/// </summary>
		public static ETTask<FUIActivity_Tab> CreateInstanceAsync(Entity domain)
		{
			ETTaskCompletionSource<FUIActivity_Tab> tcs = new ETTaskCompletionSource<FUIActivity_Tab>();
			CreateGObjectAsync((go) =>
			{
                tcs.SetResult(ComponentFactory.Create<FUIActivity_Tab, GObject>(go));
			});
			return tcs.Task;
		}
        
        public static FUIActivity_Tab Create(GObject go)
        {
            return ComponentFactory.Create<FUIActivity_Tab, GObject>(go);
        }

		/// <summary>
		/// A miss in GObjectHelper falls through to Create, and either path sets isFromFGUIPool on
		/// the result.
		/// </summary>
		public static FUIActivity_Tab GetFromPool(GObject go)
		{
			FUIActivity_Tab ui = GObjectHelper.Get<FUIActivity_Tab>(go);
			if (ui == null)
			{
				ui = Create(go);
			}
			ui.isFromFGUIPool = true;
            return ui;
		}
		
        /// <summary>
        /// A null go leaves the wrapper unbound. Otherwise Name defaults to Id.ToString() when it
        /// is empty or whitespace.
        /// </summary>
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
			self = (GComponent)go;
			GObjectHelper.Add(self, this);
			GComponent goc = go.asCom;
			if (goc != null)
			{
                ViewControl = goc.GetController("ViewControl");
				// Both tab buttons are their own FUI wrappers bound to named children, and Dispose
				// later disposes them.
				Btn_GoldenWealth = FUIItem_Activity_Tab.Create(goc.GetChild("Btn_GoldenWealth"));
				Btn_Rank = FUIItem_Activity_Tab.Create(goc.GetChild("Btn_Rank"));
			}

        }
        
        public override void Dispose()
        {
            // Guarding on IsDisposed keeps a second call from disposing the two button wrappers
            // again.
            if (IsDisposed)
            {
                return;
            }
            base.Dispose();
			GObjectHelper.Remove(self);
			self = null;
			ViewControl = null;
			Btn_GoldenWealth.Dispose();
			Btn_GoldenWealth = null;
			Btn_Rank.Dispose();
			Btn_Rank = null;
        }
    }
}
