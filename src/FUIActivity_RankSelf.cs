/*
 * Wraps the Activity_RankSelf component as an FUI entity. It binds a rank text, a rankControl
 * controller and three nested wrappers: one player item and two gold items. The AwakeSystem hands
 * its GObject argument to Awake, which binds the fields and records the wrapper in GObjectHelper.
 * The static creators differ only in where the GObject comes from. Dispose undoes the registration
 * and disposes each nested wrapper.
 */
using FairyGUI;
using System.Collections.Generic;
using ETModel;
namespace ETHotfix
{
	/// <summary>
	/// Routes an awake that carries a GObject to the instance Awake, so the fields are bound from
	/// the object given at creation.
	/// </summary>
	[ObjectSystem]
	public class FUIActivity_RankSelfAwakeSystem : AwakeSystem<FUIActivity_RankSelf, GObject> 
	{
		public override void Awake(FUIActivity_RankSelf self, GObject go)
		{
			self.Awake(go);
		}
	}
	

    public sealed class FUIActivity_RankSelf: FUI
    {
		public const string UIPackageName = "Activity";
		public const string UIResName = "Activity_RankSelf";
        public GComponent self;
		public Controller rankControl;
		public GTextField rank;
		public FUICommonPlayerItem PlayerItem;
		public FUIItem_Gold Gold;
		public FUIItem_Gold Award;
		private static GObject CreateGObject()
        {
            return UIPackage.CreateObject(UIPackageName, UIResName);
        }

        private static void CreateGObjectAsync(UIPackage.CreateObjectCallback result)
        {
			UIPackage.CreateObjectAsync(UIPackageName, UIResName, result);
        }
		
		public static FUIActivity_RankSelf CreateInstance()
        {
			return ComponentFactory.Create<FUIActivity_RankSelf, GObject>(CreateGObject());
        }

		/// <summary>
		/// Resolves only when the package callback fires, so the returned task stays pending until
		/// the object has loaded.
		/// </summary>
		public static ETTask<FUIActivity_RankSelf> CreateInstanceAsync(Entity domain)
		{
			ETTaskCompletionSource<FUIActivity_RankSelf> tcs = new ETTaskCompletionSource<FUIActivity_RankSelf>();
			CreateGObjectAsync((go) =>
			{
                tcs.SetResult(ComponentFactory.Create<FUIActivity_RankSelf, GObject>(go));
			});
			return tcs.Task;
		}
        
        public static FUIActivity_RankSelf Create(GObject go)
        {
            return ComponentFactory.Create<FUIActivity_RankSelf, GObject>(go);
        }

		/// <summary>
		/// Looks up an existing wrapper through GObjectHelper before creating one, so asking twice
		/// for the same registered GObject returns the same instance.
		/// </summary>
		public static FUIActivity_RankSelf GetFromPool(GObject go)
		{
			FUIActivity_RankSelf ui = GObjectHelper.Get<FUIActivity_RankSelf>(go);
			if (ui == null)
			{
				ui = Create(go);
			}
			ui.isFromFGUIPool = true;
            return ui;
		}
		
        /// <summary>
        /// Returns early on null. The GComponent cast throws if go is some other kind of GObject.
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
                rankControl = goc.GetController("rankControl");
				rank = (GTextField)goc.GetChild("rank");
				// PlayerItem, Gold and Award are wrappers built here and owned by this one. Gold
				// and Award share the FUIItem_Gold type but bind different children.
				PlayerItem = FUICommonPlayerItem.Create(goc.GetChild("PlayerItem"));
				Gold = FUIItem_Gold.Create(goc.GetChild("Gold"));
				Award = FUIItem_Gold.Create(goc.GetChild("Award"));
			}

        }
        
        public override void Dispose()
        {
            if (IsDisposed)
            {
                return;
            }
            // base.Dispose runs first and the GObjectHelper entry is removed next, so GetFromPool
            // no longer hands out this disposed wrapper for the same GObject.
            base.Dispose();
			GObjectHelper.Remove(self);
			self = null;
			rankControl = null;
			rank = null;
			PlayerItem.Dispose();
			PlayerItem = null;
			Gold.Dispose();
			Gold = null;
			Award.Dispose();
			Award = null;
        }
    }
}
