/*
 * Wraps the "Award" component of the Award package. It holds an AwardType controller, a 3D loader,
 * a list, a group, a loader and a nested FUIAward_GoldNum wrapper. Any static creator feeds its
 * GObject through the AwakeSystem into Awake, which binds these fields and registers the wrapper
 * in GObjectHelper. Dispose clears the registration, disposes goldNum and drops the other
 * references.
 */
using FairyGUI;
using System.Collections.Generic;
using ETModel;
namespace ETHotfix
{
	/// <summary>
	/// Passes the creation GObject on to FUIAward.Awake.
	/// </summary>
	[ObjectSystem]
	public class FUIAwardAwakeSystem : AwakeSystem<FUIAward, GObject> 
	{
		public override void Awake(FUIAward self, GObject go)
		{
			self.Awake(go);
		}
	}
	

    public sealed class FUIAward: FUI
    {
		/// <summary>
		/// The package and the resource are both named "Award", so the pair here is
		/// "Award"/"Award".
		/// </summary>
		public const string UIPackageName = "Award";
		public const string UIResName = "Award";
        public GComponent self;
		public Controller AwardType;
		public GLoader3D spine_ani;
		public GList awardList;
		public FUIAward_GoldNum goldNum;
		/// <summary>
		/// award is bound as a GGroup, so the cast needs the child named "award" to be a group in
		/// the package.
		/// </summary>
		public GGroup award;
		public GLoader block;
		private static GObject CreateGObject()
        {
            return UIPackage.CreateObject(UIPackageName, UIResName);
        }

        private static void CreateGObjectAsync(UIPackage.CreateObjectCallback result)
        {
			UIPackage.CreateObjectAsync(UIPackageName, UIResName, result);
        }
		
		public static FUIAward CreateInstance()
        {
			return ComponentFactory.Create<FUIAward, GObject>(CreateGObject());
        }

		/// <summary>
		/// Completes from the CreateObjectAsync callback, which means the wrapper exists only once
		/// loading finishes.
		/// </summary>
		public static ETTask<FUIAward> CreateInstanceAsync(Entity domain)
		{
			ETTaskCompletionSource<FUIAward> tcs = new ETTaskCompletionSource<FUIAward>();
			CreateGObjectAsync((go) =>
			{
                tcs.SetResult(ComponentFactory.Create<FUIAward, GObject>(go));
			});
			return tcs.Task;
		}
        
        public static FUIAward Create(GObject go)
        {
            return ComponentFactory.Create<FUIAward, GObject>(go);
        }

		/// <summary>
		/// Reuses a wrapper already mapped to go when there is one. Otherwise it creates one, and
		/// the result is marked isFromFGUIPool.
		/// </summary>
		public static FUIAward GetFromPool(GObject go)
		{
			FUIAward ui = GObjectHelper.Get<FUIAward>(go);
			if (ui == null)
			{
				ui = Create(go);
			}
			ui.isFromFGUIPool = true;
            return ui;
		}
		
        /// <summary>
        /// Nothing is bound when go is null. An empty Name takes the entity Id as text.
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
                AwardType = goc.GetController("AwardType");
				spine_ani = (GLoader3D)goc.GetChild("spine_ani");
				awardList = (GList)goc.GetChild("awardList");
				// goldNum is a nested wrapper of type FUIAward_GoldNum, built from the child of
				// the same name and disposed with this one.
				goldNum = FUIAward_GoldNum.Create(goc.GetChild("goldNum"));
				award = (GGroup)goc.GetChild("award");
				block = (GLoader)goc.GetChild("block");
			}

        }
        
        public override void Dispose()
        {
            if (IsDisposed)
            {
                return;
            }
            // The early IsDisposed return keeps goldNum from being disposed twice. After
            // base.Dispose, the GObjectHelper mapping is removed.
            base.Dispose();
			GObjectHelper.Remove(self);
			self = null;
			AwardType = null;
			spine_ani = null;
			awardList = null;
			goldNum.Dispose();
			goldNum = null;
			award = null;
			block = null;
        }
    }
}
