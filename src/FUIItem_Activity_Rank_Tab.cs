/*
 * Wraps Item_Activity_Rank_Tab, a button component with a NameText label. The AwakeSystem passes
 * the GObject to Awake, which casts it to GButton, binds the label and registers the wrapper in
 * GObjectHelper. Dispose removes that mapping and clears both fields.
 */
using FairyGUI;
using System.Collections.Generic;
using ETModel;
namespace ETHotfix
{
	/// <summary>
	/// Delivers the creation GObject to FUIItem_Activity_Rank_Tab.Awake.
	/// </summary>
	[ObjectSystem]
	public class FUIItem_Activity_Rank_TabAwakeSystem : AwakeSystem<FUIItem_Activity_Rank_Tab, GObject> 
	{
		public override void Awake(FUIItem_Activity_Rank_Tab self, GObject go)
		{
			self.Awake(go);
		}
	}
	

    public sealed class FUIItem_Activity_Rank_Tab: FUI
    {
		public const string UIPackageName = "Activity";
		public const string UIResName = "Item_Activity_Rank_Tab";
        /// <summary>
        /// Unlike the plain components, self is typed GButton because this resource is a button.
        /// </summary>
        public GButton self;
		public GTextField NameText;
		private static GObject CreateGObject()
        {
            return UIPackage.CreateObject(UIPackageName, UIResName);
        }

        private static void CreateGObjectAsync(UIPackage.CreateObjectCallback result)
        {
			UIPackage.CreateObjectAsync(UIPackageName, UIResName, result);
        }
		
		public static FUIItem_Activity_Rank_Tab CreateInstance()
        {
			return ComponentFactory.Create<FUIItem_Activity_Rank_Tab, GObject>(CreateGObject());
        }

		/// <summary>
		/// The task is completed from the load callback with the newly created wrapper.
		/// </summary>
		public static ETTask<FUIItem_Activity_Rank_Tab> CreateInstanceAsync(Entity domain)
		{
			ETTaskCompletionSource<FUIItem_Activity_Rank_Tab> tcs = new ETTaskCompletionSource<FUIItem_Activity_Rank_Tab>();
			CreateGObjectAsync((go) =>
			{
                tcs.SetResult(ComponentFactory.Create<FUIItem_Activity_Rank_Tab, GObject>(go));
			});
			return tcs.Task;
		}
        
        public static FUIItem_Activity_Rank_Tab Create(GObject go)
        {
            return ComponentFactory.Create<FUIItem_Activity_Rank_Tab, GObject>(go);
        }

		/// <summary>
		/// Returns the registered wrapper for go when one exists, or else a new one, and flags it
		/// isFromFGUIPool.
		/// </summary>
		public static FUIItem_Activity_Rank_Tab GetFromPool(GObject go)
		{
			FUIItem_Activity_Rank_Tab ui = GObjectHelper.Get<FUIItem_Activity_Rank_Tab>(go);
			if (ui == null)
			{
				ui = Create(go);
			}
			ui.isFromFGUIPool = true;
            return ui;
		}
		
        /// <summary>
        /// Returns early when go is null. A blank Name takes the Id as text.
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
			// The GButton cast throws if go is not a button. GObjectHelper is keyed by that same
			// object.
			self = (GButton)go;
			GObjectHelper.Add(self, this);
			GComponent goc = go.asCom;
			if (goc != null)
			{
				NameText = (GTextField)goc.GetChild("NameText");
			}

        }
        
        /// <summary>
        /// The IsDisposed guard makes repeated calls harmless. Unregistering after base.Dispose
        /// stops GetFromPool from returning this instance.
        /// </summary>
        public override void Dispose()
        {
            if (IsDisposed)
            {
                return;
            }
            base.Dispose();
			GObjectHelper.Remove(self);
			self = null;
			NameText = null;
        }
    }
}
