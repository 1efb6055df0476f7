/*
 * Wraps Item_Activity_Tab, a button whose only bound member is its RedDotControl controller.
 * FUIActivity_Tab nests two of these as its tab buttons. The AwakeSystem sends the GObject to
 * Awake, which casts it to GButton, binds the controller and registers the wrapper with
 * GObjectHelper. Dispose undoes the registration and nulls both fields.
 */
using FairyGUI;
using System.Collections.Generic;
using ETModel;
namespace ETHotfix
{
	/// <summary>
	/// Calls FUIItem_Activity_Tab.Awake with the GObject given at creation.
	/// </summary>
	[ObjectSystem]
	public class FUIItem_Activity_TabAwakeSystem : AwakeSystem<FUIItem_Activity_Tab, GObject> 
	{
		public override void Awake(FUIItem_Activity_Tab self, GObject go)
		{
			self.Awake(go);
		}
	}
	

    public sealed class FUIItem_Activity_Tab: FUI
    {
		public const string UIPackageName = "Activity";
		public const string UIResName = "Item_Activity_Tab";
        /// <summary>
        /// self is held as a GButton, so the wrapped object must be a button component.
        /// </summary>
        public GButton self;
		/// <summary>
		/// RedDotControl is the component's own controller, looked up by name in Awake.
		/// </summary>
		public Controller RedDotControl;
		private static GObject CreateGObject()
        {
            return UIPackage.CreateObject(UIPackageName, UIResName);
        }

        private static void CreateGObjectAsync(UIPackage.CreateObjectCallback result)
        {
			UIPackage.CreateObjectAsync(UIPackageName, UIResName, result);
        }
		
		public static FUIItem_Activity_Tab CreateInstance()
        {
			return ComponentFactory.Create<FUIItem_Activity_Tab, GObject>(CreateGObject());
        }

		public static ETTask<FUIItem_Activity_Tab> CreateInstanceAsync(Entity domain)
		{
			ETTaskCompletionSource<FUIItem_Activity_Tab> tcs = new ETTaskCompletionSource<FUIItem_Activity_Tab>();
			CreateGObjectAsync((go) =>
			{
                tcs.SetResult(ComponentFactory.Create<FUIItem_Activity_Tab, GObject>(go));
			});
			return tcs.Task;
		}
        
        public static FUIItem_Activity_Tab Create(GObject go)
        {
            return ComponentFactory.Create<FUIItem_Activity_Tab, GObject>(go);
        }

		/// <summary>
		/// A GObject already registered to a wrapper gets that wrapper back. Otherwise Create
		/// builds one, and the result is flagged isFromFGUIPool.
		/// </summary>
		public static FUIItem_Activity_Tab GetFromPool(GObject go)
		{
			FUIItem_Activity_Tab ui = GObjectHelper.Get<FUIItem_Activity_Tab>(go);
			if (ui == null)
			{
				ui = Create(go);
			}
			ui.isFromFGUIPool = true;
            return ui;
		}
		
        /// <summary>
        /// A null go is ignored. A blank Name is filled with Id.ToString().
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
			// The cast throws for a non-button GObject. Once it succeeds, the GObjectHelper entry
			// is keyed on the same object.
			self = (GButton)go;
			GObjectHelper.Add(self, this);
			GComponent goc = go.asCom;
			if (goc != null)
			{
                RedDotControl = goc.GetController("RedDotControl");
			}

        }
        
        /// <summary>
        /// The IsDisposed check returns on repeat calls. A first call runs base.Dispose, then
        /// removes the GObjectHelper mapping.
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
			RedDotControl = null;
        }
    }
}
