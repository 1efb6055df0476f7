/*
 * Binds a GoldenWealth package component to an entity and caches its controller, three text
 * fields, two buttons, a nested week panel wrapper and a rank list. Construction goes through
 * ComponentFactory.Create, whose awake step calls Awake to register the object with GObjectHelper
 * and fill the fields. Dispose reverses this and also disposes the nested WeekMost wrapper.
 */
using FairyGUI;

namespace ETHotfix
{
	public sealed class FUIGoldenWealth: FUI
	{
		public const string UIPackageName = "GoldenWealth";
		public const string UIResName = "##GoldenWealth";

		public GComponent self;
		public Controller state;
		public GTextField Jp_3;
		public GTextField Jp_2;
		public GTextField Jp_1;
		public GButton Btn_Go;
		public GButton Btn_Help;
		public FUIGoldenWealth_WeekMost WeekMost;
		public GList RankList;

		private static GObject CreateGObject()
		{
			return UIPackage.CreateObject(UIPackageName, UIResName);
		}

		private static void CreateGObjectAsync(UIPackage.CreateObjectCallback result)
		{
			UIPackage.CreateObjectAsync(UIPackageName, UIResName, result);
		}

		public static FUIGoldenWealth CreateInstance()
		{
			return ComponentFactory.Create<FUIGoldenWealth, GObject>(CreateGObject());
		}

		public static ETModel.ETTask<FUIGoldenWealth> CreateInstanceAsync(Entity domain)
		{
			var tcs = new ETModel.ETTaskCompletionSource<FUIGoldenWealth>();
			CreateGObjectAsync((go) =>
			{
				tcs.SetResult(ComponentFactory.Create<FUIGoldenWealth, GObject>(go));
			});
			return tcs.Task;
		}

		public static FUIGoldenWealth Create(GObject go)
		{
			return ComponentFactory.Create<FUIGoldenWealth, GObject>(go);
		}

		public static FUIGoldenWealth GetFromPool(GObject go)
		{
			var ui = GObjectHelper.Get<FUIGoldenWealth>(go);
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
				// GetController returns null when the component has no controller of that name, so
				// state can be null for an asset built differently.
				state = com.GetController("state");
				Jp_3 = (GTextField)com.GetChild("Jp_3");
				Jp_2 = (GTextField)com.GetChild("Jp_2");
				Jp_1 = (GTextField)com.GetChild("Jp_1");
				Btn_Go = (GButton)com.GetChild("Btn_Go");
				Btn_Help = (GButton)com.GetChild("Btn_Help");
				// WeekMost gets its own entity through FUIGoldenWealth_WeekMost.Create, so this
				// wrapper owns it and must dispose it.
				WeekMost = FUIGoldenWealth_WeekMost.Create(com.GetChild("WeekMost"));
				RankList = (GList)com.GetChild("RankList");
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
			state = null;
			Jp_3 = null;
			Jp_2 = null;
			Jp_1 = null;
			Btn_Go = null;
			Btn_Help = null;
			// FUIGoldenWealth_WeekMost.Dispose removes its own GObjectHelper registration and
			// disposes its PlayerItem in turn.
			WeekMost.Dispose();
			WeekMost = null;
			RankList = null;
		}
	}
}
