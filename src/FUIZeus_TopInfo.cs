/*
 * Wraps the "Zeus_TopInfo" component of the "Slots_Zeus@ZeusGame" package, exposing an icon
 * loader, the bg and tub images, the Gold and Rate text fields, four child wrappers and six named
 * transitions. FUIZeus_TopInfoAwakeSystem hands the GObject to the instance's Awake, which binds
 * the component, registers the wrapper in GObjectHelper and looks up each child and transition by
 * name. Instances are built from the package by resource name, either synchronously or through an
 * async callback, or they wrap an existing GObject, and GetFromPool reuses a wrapper that is
 * already registered. Dispose unregisters the wrapper, disposes the four child wrappers and clears
 * the remaining references.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using ETModel;
using FairyGUI;

namespace ETHotfix
{
	[ObjectSystem]
	public class FUIZeus_TopInfoAwakeSystem : AwakeSystem<FUIZeus_TopInfo, FairyGUI.GObject>
	{
		/// <summary>
		/// Passes the awake argument unchanged to the instance's Awake, where all of the binding
		/// happens.
		/// </summary>
		public override void Awake(FUIZeus_TopInfo self, FairyGUI.GObject go)
		{
			self.Awake(go);
		}
	}
	
	public sealed class FUIZeus_TopInfo: FUI
	{
		public const string UIPackageName = "Slots_Zeus@ZeusGame";
		public const string UIResName = "Zeus_TopInfo";
		
		public FairyGUI.GComponent self;
		public FairyGUI.GLoader icon;
		public FairyGUI.GImage bg;
		public FairyGUI.GImage tub;
		public FairyGUI.GTextField Gold;
		public FairyGUI.GTextField Rate;
		public FUIItem_Zeus_FlyRate FlyRate;
		public FUIItem_Zesu_TotalRate Fly_Rate_Total;
		public FUIItem_Zeus_FlyRate FlyRate_Pos;
		public FUIItem_Zesu_TotalRate Fly_Rate_Total_Pos;
		public FairyGUI.Transition Win;
		public FairyGUI.Transition Normal;
		public FairyGUI.Transition RateBig;
		public FairyGUI.Transition ScoreBig;
		public FairyGUI.Transition RateFly;
		public FairyGUI.Transition TotalRate_Fly;
		private static FairyGUI.GObject CreateGObject()
		{
			return UIPackage.CreateObject(UIPackageName, UIResName);
		}
		
		private static void CreateGObjectAsync(UIPackage.CreateObjectCallback result)
		{
			UIPackage.CreateObjectAsync(UIPackageName, UIResName, result);
		}

		public static FUIZeus_TopInfo CreateInstance()
		{
			return ComponentFactory.Create<FUIZeus_TopInfo, FairyGUI.GObject>(CreateGObject(), false);
		}
		
		/// <summary>
		/// The task is completed inside UIPackage's callback, so it stays pending until the object
		/// has been created.
		/// </summary>
		public static ETTask<FUIZeus_TopInfo> CreateInstanceAsync(Entity domain)
		{
			var tcs = new ETTaskCompletionSource<FUIZeus_TopInfo>();
			CreateGObjectAsync(go =>
            {
				tcs.SetResult(ComponentFactory.Create<FUIZeus_TopInfo, FairyGUI.GObject>(go, false));
			});
			return tcs.Task;
		}
		public static FUIZeus_TopInfo Create(FairyGUI.GObject go)
		{
			return ComponentFactory.Create<FUIZeus_TopInfo, FairyGUI.GObject>(go, false);
		}

		/// <summary>
		/// Returns the wrapper registered for go if one exists; otherwise it creates one, and
		/// either way it marks the wrapper as pooled.
		/// </summary>
		public static FUIZeus_TopInfo GetFromPool(FairyGUI.GObject go)
		{
			var ui = GObjectHelper.Get<FUIZeus_TopInfo>(go);
			if (ui == null)
			{
				ui = Create(go);
			}
			ui.isFromFGUIPool = true;
			return ui;
		}
		
		public void Awake(FairyGUI.GObject go)
		{
			if (go == null)
			{
				return;
			}
			this.GObject = go;
			// A blank Name falls back to the Id's text, e.g. Id 42 becomes "42".
			if (string.IsNullOrWhiteSpace(this.Name))
			{
				this.Name = this.Id.ToString();
            }
            this.self = (FairyGUI.GComponent)go;
            // This registration is what lets GetFromPool find this wrapper again from the same
            // GObject.
            GObjectHelper.Add(this.self, this);
			var com = go.asCom;
			if (com != null)
			{
				// Plain children are cast by name; a missing child leaves the field null, while a
				// child of another type makes the cast throw.
				this.icon = (FairyGUI.GLoader)com.GetChild("icon");
				this.bg = (FairyGUI.GImage)com.GetChild("bg");
				this.tub = (FairyGUI.GImage)com.GetChild("tub");
				this.Gold = (FairyGUI.GTextField)com.GetChild("Gold");
				this.Rate = (FairyGUI.GTextField)com.GetChild("Rate");
				// These four children get their own wrappers through Create, so Dispose has to
				// dispose them; the two _Pos entries reuse the same wrapper types as FlyRate and
				// Fly_Rate_Total.
				this.FlyRate = FUIItem_Zeus_FlyRate.Create(com.GetChild("FlyRate"));
				this.Fly_Rate_Total = FUIItem_Zesu_TotalRate.Create(com.GetChild("Fly_Rate_Total"));
				this.FlyRate_Pos = FUIItem_Zeus_FlyRate.Create(com.GetChild("FlyRate_Pos"));
				this.Fly_Rate_Total_Pos = FUIItem_Zesu_TotalRate.Create(com.GetChild("Fly_Rate_Total_Pos"));
				// Transitions are looked up on this component itself rather than on a child.
				this.Win = com.GetTransition("Win");
				this.Normal = com.GetTransition("Normal");
				this.RateBig = com.GetTransition("RateBig");
				this.ScoreBig = com.GetTransition("ScoreBig");
				this.RateFly = com.GetTransition("RateFly");
				this.TotalRate_Fly = com.GetTransition("TotalRate_Fly");
			}
        }
		
		public override void Dispose()
		{    
			if(this.IsDisposed)
			{
				return;
			}
			// Base disposal runs before the GObjectHelper entry is removed.
			base.Dispose();
			GObjectHelper.Remove(this.self);           
			this.self = null;
			this.icon = null;
			this.bg = null;
			this.tub = null;
			this.Gold = null;
			this.Rate = null;
			// Only the four wrapped children are disposed; the plain FairyGUI fields and the
			// transitions are simply cleared.
			this.FlyRate.Dispose();
			this.FlyRate = null;
			this.Fly_Rate_Total.Dispose();
			this.Fly_Rate_Total = null;
			this.FlyRate_Pos.Dispose();
			this.FlyRate_Pos = null;
			this.Fly_Rate_Total_Pos.Dispose();
			this.Fly_Rate_Total_Pos = null;
			this.Win = null;
			this.Normal = null;
			this.RateBig = null;
			this.ScoreBig = null;
			this.RateFly = null;
			this.TotalRate_Fly = null;
		} 
    }
}
