/*
 * Wraps Item_ActivityRank, one row of the activity rank list. It binds a rankControl controller, a
 * background loader, a rank text, two player item wrappers and two gold wrappers. The AwakeSystem
 * passes the GObject into Awake, which binds the fields and registers the row in GObjectHelper.
 * GetFromPool can then return the same wrapper for the same GObject. Dispose unregisters the row
 * and disposes all four nested wrappers.
 */
using FairyGUI;
using System.Collections.Generic;
using ETModel;
namespace ETHotfix
{
	/// <summary>
	/// Runs Awake on a new FUIItem_ActivityRank with the GObject it was created from.
	/// </summary>
	[ObjectSystem]
	public class FUIItem_ActivityRankAwakeSystem : AwakeSystem<FUIItem_ActivityRank, GObject> 
	{
		public override void Awake(FUIItem_ActivityRank self, GObject go)
		{
			self.Awake(go);
		}
	}
	

    public sealed class FUIItem_ActivityRank: FUI
    {
		public const string UIPackageName = "Activity";
		public const string UIResName = "Item_ActivityRank";
        public GComponent self;
		public Controller rankControl;
		public GLoader bg;
		public GTextField rank;
		/// <summary>
		/// PlayerItem_1 and PlayerItem_2 are two separate FUICommonPlayerItem wrappers bound to the
		/// children of those names.
		/// </summary>
		public FUICommonPlayerItem PlayerItem_1;
		public FUICommonPlayerItem PlayerItem_2;
		public FUIItem_Gold Gold;
		/// <summary>
		/// Gold and Award share the FUIItem_Gold type but bind the "Gold" and "Award" children
		/// respectively.
		/// </summary>
		public FUIItem_Gold Award;
		private static GObject CreateGObject()
        {
            return UIPackage.CreateObject(UIPackageName, UIResName);
        }

        private static void CreateGObjectAsync(UIPackage.CreateObjectCallback result)
        {
			UIPackage.CreateObjectAsync(UIPackageName, UIResName, result);
        }
		
		public static FUIItem_ActivityRank CreateInstance()
        {
			return ComponentFactory.Create<FUIItem_ActivityRank, GObject>(CreateGObject());
        }

		/// <summary>
		/// Completes from the CreateObjectAsync callback, so the row wrapper exists only after
		/// loading.
		/// </summary>
		public static ETTask<FUIItem_ActivityRank> CreateInstanceAsync(Entity domain)
		{
			ETTaskCompletionSource<FUIItem_ActivityRank> tcs = new ETTaskCompletionSource<FUIItem_ActivityRank>();
			CreateGObjectAsync((go) =>
			{
                tcs.SetResult(ComponentFactory.Create<FUIItem_ActivityRank, GObject>(go));
			});
			return tcs.Task;
		}
        
        public static FUIItem_ActivityRank Create(GObject go)
        {
            return ComponentFactory.Create<FUIItem_ActivityRank, GObject>(go);
        }

		/// <summary>
		/// When list rows are reused, this lookup returns the wrapper already mapped to the row's
		/// GObject rather than building another. Only a miss reaches Create.
		/// </summary>
		public static FUIItem_ActivityRank GetFromPool(GObject go)
		{
			FUIItem_ActivityRank ui = GObjectHelper.Get<FUIItem_ActivityRank>(go);
			if (ui == null)
			{
				ui = Create(go);
			}
			ui.isFromFGUIPool = true;
            return ui;
		}
		
        /// <summary>
        /// A null go leaves the row unbound. Otherwise Name falls back to the Id text, e.g. Id 7
        /// gives "7".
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
				bg = (GLoader)goc.GetChild("bg");
				rank = (GTextField)goc.GetChild("rank");
				// Each nested wrapper built here is owned by this row, and Dispose disposes it.
				PlayerItem_1 = FUICommonPlayerItem.Create(goc.GetChild("PlayerItem_1"));
				PlayerItem_2 = FUICommonPlayerItem.Create(goc.GetChild("PlayerItem_2"));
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
            base.Dispose();
			GObjectHelper.Remove(self);
			self = null;
			rankControl = null;
			bg = null;
			rank = null;
			// Each nested wrapper is disposed before its field is cleared, so none stays live once
			// the row is gone.
			PlayerItem_1.Dispose();
			PlayerItem_1 = null;
			PlayerItem_2.Dispose();
			PlayerItem_2 = null;
			Gold.Dispose();
			Gold = null;
			Award.Dispose();
			Award = null;
        }
    }
}
