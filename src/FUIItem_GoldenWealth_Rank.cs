/*
 * Wraps the Item_GoldenWealth_Rank component of the GoldenWealth package in an entity with a
 * background loader, a nested player item wrapper, three text fields, a cannon loader and a
 * transition named t0. The awake system hands the GObject to Awake, which registers the pair with
 * GObjectHelper and binds the children and the transition by name. Dispose unregisters the entity
 * and disposes only the player item, which is its one nested entity.
 */
using FairyGUI;

namespace ETHotfix
{
	[ObjectSystem]
	public class FUIItem_GoldenWealth_RankAwakeSystem : AwakeSystem<FUIItem_GoldenWealth_Rank, GObject>
	{
		public override void Awake(FUIItem_GoldenWealth_Rank self, GObject go)
		{
			self.Awake(go);
		}
	}
	
	public sealed class FUIItem_GoldenWealth_Rank: FUI
	{
		public const string UIPackageName = "GoldenWealth";
		public const string UIResName = "##Item_GoldenWealth_Rank";

		public GComponent self;
		public GLoader bg;
		public FUICommonPlayerItem PlayerItem;
		public GTextField Time;
		public GTextField Gold;
		public GTextField ratio;
		public GLoader cannon;
		public Transition t0;

		private static GObject CreateGObject()
		{
			return UIPackage.CreateObject(UIPackageName, UIResName);
		}

		private static void CreateGObjectAsync(UIPackage.CreateObjectCallback result)
		{
			UIPackage.CreateObjectAsync(UIPackageName, UIResName, result);
		}

		public static FUIItem_GoldenWealth_Rank CreateInstance()
		{
			return ComponentFactory.Create<FUIItem_GoldenWealth_Rank, GObject>(CreateGObject());
		}

		public static ETModel.ETTask<FUIItem_GoldenWealth_Rank> CreateInstanceAsync(Entity domain)
		{
			var tcs = new ETModel.ETTaskCompletionSource<FUIItem_GoldenWealth_Rank>();
			CreateGObjectAsync((go) =>
			{
				tcs.SetResult(ComponentFactory.Create<FUIItem_GoldenWealth_Rank, GObject>(go));
			});
			return tcs.Task;
		}

		public static FUIItem_GoldenWealth_Rank Create(GObject go)
		{
			return ComponentFactory.Create<FUIItem_GoldenWealth_Rank, GObject>(go);
		}

		public static FUIItem_GoldenWealth_Rank GetFromPool(GObject go)
		{
			// Looks up an existing wrapper for this GObject so that the same GObject keeps a
			// single wrapper across calls; Create runs only when none is registered.
			var ui = GObjectHelper.Get<FUIItem_GoldenWealth_Rank>(go);
			if (ui == null)
			{
				ui = Create(go);
			}
			ui.isFromFGUIPool = true;
			return ui;
		}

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
			var com = go.asCom;
			if (com != null)
			{
				bg = (GLoader)com.GetChild("bg");
				PlayerItem = FUICommonPlayerItem.Create(com.GetChild("PlayerItem"));
				Time = (GTextField)com.GetChild("Time");
				Gold = (GTextField)com.GetChild("Gold");
				ratio = (GTextField)com.GetChild("ratio");
				cannon = (GLoader)com.GetChild("cannon");
				// GetTransition returns null when no transition has that name, so t0 can be null.
				t0 = com.GetTransition("t0");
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
			bg = null;
			PlayerItem.Dispose();
			PlayerItem = null;
			Time = null;
			Gold = null;
			ratio = null;
			cannon = null;
			// Only the reference is cleared here, because the transition belongs to the component
			// and not to this entity.
			t0 = null;
		}
	}
}
