/*
 * Wraps the top information bar, which holds text fields, an icon, a background image, a group,
 * four nested wrappers for the fly and total displays, and eight named transitions. The awake
 * system forwards the FairyGUI object to Awake, which registers this wrapper, casts the plain
 * children to their FairyGUI types, and creates the nested wrappers through their own Create
 * methods. Dispose releases this wrapper first and then disposes the four nested wrappers, while
 * plain children and transitions are only dereferenced.
 */
using FairyGUI;
using ETModel;

namespace ETHotfix
{
    /// <summary>
    /// Registered through the attribute so that ComponentFactory.Create calls Awake with the given
    /// object.
    /// </summary>
    [ObjectSystem]
    public class FUIStarLightPrincess_TopInfoAwakeSystem : AwakeSystem<FUIStarLightPrincess_TopInfo, GObject> 
    {
        public override void Awake(FUIStarLightPrincess_TopInfo self, GObject go)
        {
            self.Awake(go);
        }
    }

	public sealed class FUIStarLightPrincess_TopInfo: FUI
	{
		public const string UIPackageName = "Slots_StarLightPrincess@StarLightPrincessGame";
		public const string UIResName = "StarLightPrincess_TopInfo";

		public GComponent self;
		public GLoader icon;
		public GImage bg;
		public GTextField Gold;
		public GTextField Rate;
		public GGroup Win;
		/// <summary>
		/// FlyRate and FlyRate_Pos share one wrapper type, as do Fly_Rate_Total and
		/// Fly_Rate_Total_Pos, but each is bound to its own child object.
		/// </summary>
		public FUIItem_StarLightPrincess_FlyRate FlyRate;
		public FUIItem_StarLightPrincess_TotalRate Fly_Rate_Total;
		public FUIItem_StarLightPrincess_FlyRate FlyRate_Pos;
		public FUIItem_StarLightPrincess_TotalRate Fly_Rate_Total_Pos;
		public Transition Win_2;
		public Transition Normal;
		public Transition RateBig;
		public Transition ScoreBig;
		public Transition RateFly;
		public Transition TotalRate_Fly;
		/// <summary>
		/// Win_Reverse and Normal_Reverse are separate transitions in the package, resolved by
		/// their own names rather than by replaying Win_2 or Normal.
		/// </summary>
		public Transition Win_Reverse;
		public Transition Normal_Reverse;

		private static GObject CreateGObject()
		{
		    return UIPackage.CreateObject(UIPackageName, UIResName);
		}

		private static void CreateGObjectAsync(UIPackage.CreateObjectCallback result)
		{
	        UIPackage.CreateObjectAsync(UIPackageName, UIResName, result);
		}

		public static FUIStarLightPrincess_TopInfo CreateInstance()
		{
			return ComponentFactory.Create<FUIStarLightPrincess_TopInfo, GObject>(CreateGObject());
		}

		public static ETTask<FUIStarLightPrincess_TopInfo> CreateInstanceAsync(Entity domain)
		{
			var tcs = new ETTaskCompletionSource<FUIStarLightPrincess_TopInfo>();
			CreateGObjectAsync((go) =>
			{
				tcs.SetResult(ComponentFactory.Create<FUIStarLightPrincess_TopInfo, GObject>(go));
			});
			return tcs.Task;
		}

		public static FUIStarLightPrincess_TopInfo Create(GObject go)
		{
			return ComponentFactory.Create<FUIStarLightPrincess_TopInfo, GObject>(go);
		}

		public static FUIStarLightPrincess_TopInfo GetFromPool(GObject go)
		{
			FUIStarLightPrincess_TopInfo ui = GObjectHelper.Get<FUIStarLightPrincess_TopInfo>(go);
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

			this.GObject = go;
			if (string.IsNullOrWhiteSpace(Name))
			{
				Name = this.Id.ToString();
			}
			this.self = (GComponent)go;
			GObjectHelper.Add(self, this);
			var com = go.asCom;
			if (com != null)
			{
				this.icon = (GLoader)com.GetChild("icon");
				// Each cast must match the child's real FairyGUI type, for example bg must be an
				// image and Win a group, or the cast throws.
				this.bg = (GImage)com.GetChild("bg");
				this.Gold = (GTextField)com.GetChild("Gold");
				this.Rate = (GTextField)com.GetChild("Rate");
				this.Win = (GGroup)com.GetChild("Win");
				// The nested wrappers go through ComponentFactory, so each runs its own Awake and
				// registers its own object with GObjectHelper.
				this.FlyRate = FUIItem_StarLightPrincess_FlyRate.Create(com.GetChild("FlyRate"));
				this.Fly_Rate_Total = FUIItem_StarLightPrincess_TotalRate.Create(com.GetChild("Fly_Rate_Total"));
				this.FlyRate_Pos = FUIItem_StarLightPrincess_FlyRate.Create(com.GetChild("FlyRate_Pos"));
				this.Fly_Rate_Total_Pos = FUIItem_StarLightPrincess_TotalRate.Create(com.GetChild("Fly_Rate_Total_Pos"));
				// Transitions are resolved by exact name, so a renamed transition in the package
				// leaves the matching field without a match.
				this.Win_2 = com.GetTransition("Win_2");
				this.Normal = com.GetTransition("Normal");
				this.RateBig = com.GetTransition("RateBig");
				this.ScoreBig = com.GetTransition("ScoreBig");
				this.RateFly = com.GetTransition("RateFly");
				this.TotalRate_Fly = com.GetTransition("TotalRate_Fly");
				this.Win_Reverse = com.GetTransition("Win_Reverse");
				this.Normal_Reverse = com.GetTransition("Normal_Reverse");
			}
		}

		public override void Dispose()
		{
			if (this.IsDisposed)
			{
				return;
			}
			base.Dispose();
			GObjectHelper.Remove(self);
			this.self = null;
			this.icon = null;
			this.bg = null;
			this.Gold = null;
			this.Rate = null;
			this.Win = null;
			// Only the four nested wrappers are entities that need their own Dispose; the text,
			// image, group and loader fields are plain FairyGUI objects and are only nulled.
			this.FlyRate.Dispose();
			this.FlyRate = null;
			this.Fly_Rate_Total.Dispose();
			this.Fly_Rate_Total = null;
			this.FlyRate_Pos.Dispose();
			this.FlyRate_Pos = null;
			this.Fly_Rate_Total_Pos.Dispose();
			this.Fly_Rate_Total_Pos = null;
			this.Win_2 = null;
			this.Normal = null;
			this.RateBig = null;
			this.ScoreBig = null;
			this.RateFly = null;
			this.TotalRate_Fly = null;
			this.Win_Reverse = null;
			this.Normal_Reverse = null;
		}
	}
}
