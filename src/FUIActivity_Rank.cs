/*
 * Wraps the Activity package's Activity_Rank component in an FUI entity and exposes its controller
 * and children as typed fields. CreateInstance and CreateInstanceAsync build the GObject from the
 * package, synchronously or through a callback that resolves an ETTask. Create takes an existing
 * GObject instead, and each of the three passes it to ComponentFactory.Create. Awake binds the
 * fields and registers the wrapper with GObjectHelper, which is how GetFromPool finds it again
 * later. Dispose removes that registration, clears the fields and disposes the nested RankSelf
 * wrapper that Awake built.
 */
using FairyGUI;
using System;
using System.Collections.Generic;
using ETModel;
namespace ETHotfix
{
    public sealed class FUIActivity_Rank: FUI
    {
		public const string UIPackageName = "Activity";
		public const string UIResName = "Activity_Rank";
        public GComponent self;
		public Controller Type;
		public GList RankList;
		public GList RankTabList;
		public GComponent RankTitle;
		public FUIActivity_RankSelf RankSelf;
		public GLoader Type_2;
		public GTextField Time;
		public GButton Btn_Help;
		private static GObject CreateGObject()
        {
            return UIPackage.CreateObject(UIPackageName, UIResName);
        }

        private static void CreateGObjectAsync(UIPackage.CreateObjectCallback result)
        {
			UIPackage.CreateObjectAsync(UIPackageName, UIResName, result);
        }
		
		public static FUIActivity_Rank CreateInstance()
        {
			return ComponentFactory.Create<FUIActivity_Rank, GObject>(CreateGObject());
        }

		/// <summary>
		/// The task completes inside the CreateObjectAsync callback, so an awaiter gets the wrapper
		/// only after the object has loaded and ComponentFactory.Create has run on it.
		/// </summary>
		public static ETTask<FUIActivity_Rank> CreateInstanceAsync(Entity domain)
		{
			ETTaskCompletionSource<FUIActivity_Rank> tcs = new ETTaskCompletionSource<FUIActivity_Rank>();
			CreateGObjectAsync((go) =>
			{
                tcs.SetResult(ComponentFactory.Create<FUIActivity_Rank, GObject>(go));
			});
			return tcs.Task;
		}
        
        public static FUIActivity_Rank Create(GObject go)
        {
            return ComponentFactory.Create<FUIActivity_Rank, GObject>(go);
        }

		/// <summary>
		/// Reuses the wrapper that an earlier Awake registered for go and creates one only when
		/// none is found; in both cases the instance is flagged isFromFGUIPool.
		/// </summary>
		public static FUIActivity_Rank GetFromPool(GObject go)
		{
			FUIActivity_Rank ui = GObjectHelper.Get<FUIActivity_Rank>(go);
			if (ui == null)
			{
				ui = Create(go);
			}
			ui.isFromFGUIPool = true;
            return ui;
		}
		
        /// <summary>
        /// A null go returns before anything is bound, which leaves every field null. A blank Name
        /// falls back to the entity Id as text, so Id 1024 gives "1024".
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
			// This registration lets GetFromPool map the GObject back to this wrapper, and Dispose
			// removes it.
			GObjectHelper.Add(self, this);
			GComponent goc = go.asCom;
			if (goc != null)
			{
                Type = goc.GetController("Type");
				RankList = (GList)goc.GetChild("RankList");
				RankTabList = (GList)goc.GetChild("RankTabList");
				RankTitle = (GComponent)goc.GetChild("RankTitle");
				// RankSelf is a separate wrapper built here, and Dispose disposes it.
				RankSelf = FUIActivity_RankSelf.Create(goc.GetChild("RankSelf"));
				// The package has both a controller and a child named "Type", so the child is held
				// as Type_2 to keep it apart from the Type controller field.
				Type_2 = (GLoader)goc.GetChild("Type");
				Time = (GTextField)goc.GetChild("Time");
				Btn_Help = (GButton)goc.GetChild("Btn_Help");
			}

        }
        
        public override void Dispose()
        {
            // The IsDisposed guard turns a repeated Dispose into a no-op, so the nested RankSelf
            // is not disposed twice.
            if (IsDisposed)
            {
                return;
            }
            base.Dispose();
			GObjectHelper.Remove(self);
			self = null;
			Type = null;
			RankList = null;
			RankTabList = null;
			RankTitle = null;
			RankSelf.Dispose();
			RankSelf = null;
			Type_2 = null;
			Time = null;
			Btn_Help = null;
        }
    }
}
