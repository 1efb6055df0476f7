/*
 * Wraps the Award_GoldNum component, a gold amount text with an AwardType controller, which
 * FUIAward nests as its goldNum. Whichever static creator builds the wrapper, it ends in Awake
 * through the AwakeSystem, which binds both fields and registers with GObjectHelper. Dispose
 * removes the mapping and nulls the fields.
 */
using FairyGUI;
using System.Collections.Generic;
using ETModel;
namespace ETHotfix
{
	/// <summary>
	/// Forwards the awake GObject to FUIAward_GoldNum.Awake.
	/// </summary>
	[ObjectSystem]
	public class FUIAward_GoldNumAwakeSystem : AwakeSystem<FUIAward_GoldNum, GObject> 
	{
		public override void Awake(FUIAward_GoldNum self, GObject go)
		{
			self.Awake(go);
		}
	}
	

    public sealed class FUIAward_GoldNum: FUI
    {
		public const string UIPackageName = "Award";
		public const string UIResName = "Award_GoldNum";
        public GComponent self;
		/// <summary>
		/// AwardType is a controller of this component itself, separate from the one FUIAward binds
		/// under the same name.
		/// </summary>
		public Controller AwardType;
		/// <summary>
		/// goldNum here is the text field, whereas FUIAward uses the same name for the wrapper of
		/// this whole component.
		/// </summary>
		public GTextField goldNum;
		private static GObject CreateGObject()
        {
            return UIPackage.CreateObject(UIPackageName, UIResName);
        }

        private static void CreateGObjectAsync(UIPackage.CreateObjectCallback result)
        {
			UIPackage.CreateObjectAsync(UIPackageName, UIResName, result);
        }
		
		public static FUIAward_GoldNum CreateInstance()
        {
			return ComponentFactory.Create<FUIAward_GoldNum, GObject>(CreateGObject());
        }

		/// <summary>
		/// The task resolves from the loader's callback once ComponentFactory.Create has run on the
		/// loaded object.
		/// </summary>
		public static ETTask<FUIAward_GoldNum> CreateInstanceAsync(Entity domain)
		{
			ETTaskCompletionSource<FUIAward_GoldNum> tcs = new ETTaskCompletionSource<FUIAward_GoldNum>();
			CreateGObjectAsync((go) =>
			{
                tcs.SetResult(ComponentFactory.Create<FUIAward_GoldNum, GObject>(go));
			});
			return tcs.Task;
		}
        
        public static FUIAward_GoldNum Create(GObject go)
        {
            return ComponentFactory.Create<FUIAward_GoldNum, GObject>(go);
        }

		/// <summary>
		/// Looks up the registered wrapper first and falls back to Create; the result is always
		/// flagged isFromFGUIPool.
		/// </summary>
		public static FUIAward_GoldNum GetFromPool(GObject go)
		{
			FUIAward_GoldNum ui = GObjectHelper.Get<FUIAward_GoldNum>(go);
			if (ui == null)
			{
				ui = Create(go);
			}
			ui.isFromFGUIPool = true;
            return ui;
		}
		
        /// <summary>
        /// On null the method returns with nothing bound. Otherwise a blank Name becomes
        /// Id.ToString().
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
				goldNum = (GTextField)goc.GetChild("goldNum");
			}

        }
        
        /// <summary>
        /// A second call stops at the IsDisposed check. The first call unregisters from
        /// GObjectHelper after base.Dispose.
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
			AwardType = null;
			goldNum = null;
        }
    }
}
