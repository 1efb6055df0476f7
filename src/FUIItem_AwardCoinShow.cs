/*
 * Wraps a coin display from the Award package in an entity, binding two groups, an image and two
 * transitions by name. ComponentFactory creation reaches Awake through the awake system below, and
 * Awake stores the references and registers the component with GObjectHelper. GetFromPool reuses a
 * registered wrapper for the same object. Dispose removes the entry and clears all five
 * references.
 */
namespace ETHotfix
{
    [ETModel.ObjectSystem]
    public class FUIItem_AwardCoinShowAwakeSystem : AwakeSystem<FUIItem_AwardCoinShow, FairyGUI.GObject>
    {
        public override void Awake(FUIItem_AwardCoinShow self, FairyGUI.GObject go)
        {
            self.Awake(go);
        }
    }
	
	public sealed class FUIItem_AwardCoinShow: FUI
	{
		public const string UIPackageName = "Award";
		public const string UIResName = "Item_AwardCoinShow";

		public FairyGUI.GComponent self;
		public FairyGUI.GGroup star;
		public FairyGUI.GGroup coins;
		public FairyGUI.GImage guang;
		public FairyGUI.Transition star_tween;
		public FairyGUI.Transition guang_tween;

		private static FairyGUI.GObject CreateGObject()
		{
			return FairyGUI.UIPackage.CreateObject(UIPackageName, UIResName);
		}
		
		private static void CreateGObjectAsync(FairyGUI.UIPackage.CreateObjectCallback result)
		{
			FairyGUI.UIPackage.CreateObjectAsync(UIPackageName, UIResName, result);
		}
		
		public static FUIItem_AwardCoinShow CreateInstance()
		{
			return ComponentFactory.Create<FUIItem_AwardCoinShow, FairyGUI.GObject>(CreateGObject());
		}
		
		public static ETModel.ETTask<FUIItem_AwardCoinShow> CreateInstanceAsync(Entity domain)
		{
			ETModel.ETTaskCompletionSource<FUIItem_AwardCoinShow> tcs = new ETModel.ETTaskCompletionSource<FUIItem_AwardCoinShow>();
			// The completion source is resolved inside the FairyGUI callback, so awaiting the task
			// waits for the asynchronous load.
			CreateGObjectAsync(go =>
			{
				tcs.SetResult(ComponentFactory.Create<FUIItem_AwardCoinShow, FairyGUI.GObject>(go));
			});
			return tcs.Task;
		}
		
		public static FUIItem_AwardCoinShow Create(FairyGUI.GObject go)
		{
			return ComponentFactory.Create<FUIItem_AwardCoinShow, FairyGUI.GObject>(go);
		}
		
		public static FUIItem_AwardCoinShow GetFromPool(FairyGUI.GObject go)
		{
			var fui = GObjectHelper.Get<FUIItem_AwardCoinShow>(go);
			if (fui == null)
			{
				fui = Create(go);
			}
			// The pool flag is set on every path out of this method.
			fui.isFromFGUIPool = true;
			return fui;
		}

		public void Awake(FairyGUI.GObject go)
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
			this.self = (FairyGUI.GComponent)go;
			GObjectHelper.Add(this.self, this);
			
			var com = go.asCom;
			if (com != null)
			{
				// Groups are fetched with GetChild like any other child, so star and coins must
				// really be GGroup objects for the cast to succeed.
				this.star = (FairyGUI.GGroup)com.GetChild("star");
				this.coins = (FairyGUI.GGroup)com.GetChild("coins");
				this.guang = (FairyGUI.GImage)com.GetChild("guang");
				// Awake only keeps the transitions; it does not play them.
				this.star_tween = com.GetTransition("star_tween");
				this.guang_tween = com.GetTransition("guang_tween");
			}
		}
		
		public override void Dispose()
		{
			if (this.IsDisposed)
			{
				return;
			}
			// Teardown runs in this order: the base entity first, then the GObjectHelper entry,
			// then the field references.
			base.Dispose();
			GObjectHelper.Remove(this.self);
			this.self = null;
			this.star = null;
			this.coins = null;
			this.guang = null;
			this.star_tween = null;
			this.guang_tween = null;

		}
	}
}
