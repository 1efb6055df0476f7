/*
 * Wraps a coin item from the Award package in an entity, binding its movie clip and its jump
 * transition. Creation via ComponentFactory reaches Awake through the awake system below. Awake
 * registers the component with GObjectHelper so GetFromPool can reuse the wrapper for the same
 * object, and Dispose removes that entry and drops both references.
 */
namespace ETHotfix
{
    [ETModel.ObjectSystem]
    public class FUIItem_AwardCoinAwakeSystem : AwakeSystem<FUIItem_AwardCoin, FairyGUI.GObject>
    {
        public override void Awake(FUIItem_AwardCoin self, FairyGUI.GObject go)
        {
            self.Awake(go);
        }
    }
	
	public sealed class FUIItem_AwardCoin: FUI
	{
		public const string UIPackageName = "Award";
		public const string UIResName = "Item_AwardCoin";

		public FairyGUI.GComponent self;
		public FairyGUI.GMovieClip item;
		public FairyGUI.Transition jump;

		private static FairyGUI.GObject CreateGObject()
		{
			return FairyGUI.UIPackage.CreateObject(UIPackageName, UIResName);
		}
		
		private static void CreateGObjectAsync(FairyGUI.UIPackage.CreateObjectCallback result)
		{
			FairyGUI.UIPackage.CreateObjectAsync(UIPackageName, UIResName, result);
		}
		
		public static FUIItem_AwardCoin CreateInstance()
		{
			return ComponentFactory.Create<FUIItem_AwardCoin, FairyGUI.GObject>(CreateGObject());
		}
		
		public static ETModel.ETTask<FUIItem_AwardCoin> CreateInstanceAsync(Entity domain)
		{
			ETModel.ETTaskCompletionSource<FUIItem_AwardCoin> tcs = new ETModel.ETTaskCompletionSource<FUIItem_AwardCoin>();
			CreateGObjectAsync(go =>
			{
				tcs.SetResult(ComponentFactory.Create<FUIItem_AwardCoin, FairyGUI.GObject>(go));
			});
			return tcs.Task;
		}
		
		public static FUIItem_AwardCoin Create(FairyGUI.GObject go)
		{
			return ComponentFactory.Create<FUIItem_AwardCoin, FairyGUI.GObject>(go);
		}
		
		public static FUIItem_AwardCoin GetFromPool(FairyGUI.GObject go)
		{
			// The lookup is by display object: a hit returns the existing wrapper, and a miss
			// falls through to Create.
			var fui = GObjectHelper.Get<FUIItem_AwardCoin>(go);
			if (fui == null)
			{
				fui = Create(go);
			}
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
			// Throws for an object that is not a GComponent, after GObject and Name have already
			// been set.
			this.self = (FairyGUI.GComponent)go;
			GObjectHelper.Add(this.self, this);
			
			var com = go.asCom;
			if (com != null)
			{
				// The child named item must be a GMovieClip or the cast throws; if the child is
				// absent, the field is null.
				this.item = (FairyGUI.GMovieClip)com.GetChild("item");
				this.jump = com.GetTransition("jump");
			}
		}
		
		public override void Dispose()
		{
			if (this.IsDisposed)
			{
				return;
			}
			base.Dispose();
			GObjectHelper.Remove(this.self);
			this.self = null;
			this.item = null;
			// Only the reference is cleared; nothing stops the transition here.
			this.jump = null;

		}
	}
}
