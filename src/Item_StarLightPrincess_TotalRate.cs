/*
 * Wraps the TotalRate item component as an ET component that exposes a text field and two
 * transitions, playScale_1 and playScale_2, each looked up by name. Creation through any of the
 * static factories reaches Awake via the awake system. Awake binds the wrapper to the FairyGUI
 * object and registers the pair in GObjectHelper. GetFromPool returns the registered wrapper when
 * one exists, and Dispose unregisters it and drops the references.
 */
using FairyGUI;
using ETModel;

namespace ETHotfix
{
	[ETModel.ObjectSystemAttribute]
	public class FUIItem_StarLightPrincess_TotalRateAwakeSystem : AwakeSystem<FUIItem_StarLightPrincess_TotalRate,GObject>
	{
		public override void Awake(FUIItem_StarLightPrincess_TotalRate self, GObject go)
		{
			self.Awake(go);
		}
	}
	
	public sealed class FUIItem_StarLightPrincess_TotalRate : FUI
	{
		public const string UIPackageName = "Slots_StarLightPrincess@StarLightPrincessGame";
		public const string UIResName = "Item_StarLightPrincess_TotalRate";
		
		public GComponent self;
		
		public GTextField Total_Rate;
		
		/// <summary>
		/// Transition fetched by name in Awake; it stays null if Awake received a null object,
		/// because Awake returns before any lookup.
		/// </summary>
		public Transition playScale_1;

		public Transition playScale_2;
		
		private static GObject CreateGObject()
		{
			return UIPackage.CreateObject(UIPackageName, UIResName);
		}
		
		private static void CreateGObjectAsync(UIPackage.CreateObjectCallback result)
		{
			UIPackage.CreateObjectAsync(UIPackageName, UIResName, result);
		}
		
		public static FUIItem_StarLightPrincess_TotalRate CreateInstance()
		{
			return ComponentFactory.Create<FUIItem_StarLightPrincess_TotalRate, GObject>(CreateGObject());
		}
		
		public static ETTask<FUIItem_StarLightPrincess_TotalRate> CreateInstanceAsync(Entity domain)
		{
			ETTaskCompletionSource<FUIItem_StarLightPrincess_TotalRate> tcs = new ETTaskCompletionSource<FUIItem_StarLightPrincess_TotalRate>();
			CreateGObjectAsync((go) =>
			{
				tcs.SetResult(ComponentFactory.Create<FUIItem_StarLightPrincess_TotalRate, GObject>(go));
			});
			return tcs.Task;
		}
		
		public static FUIItem_StarLightPrincess_TotalRate Create(GObject go)
		{
			return ComponentFactory.Create<FUIItem_StarLightPrincess_TotalRate, GObject>(go);
		}
		
		public static FUIItem_StarLightPrincess_TotalRate GetFromPool(GObject go)
		{
			FUIItem_StarLightPrincess_TotalRate fui= GObjectHelper.Get<FUIItem_StarLightPrincess_TotalRate>(go);
			if(fui == null)
			{
				fui = Create(go);
			}
			// Set on both the reused wrapper and the freshly created one, so every object returned
			// here is flagged as coming from the FairyGUI pool.
			fui.isFromFGUIPool = true;
			return fui;
		}
	
		public void Awake(GObject go)
		{	
			if(go == null)
			{
				return;
			}
			this.GObject = go;

			if(string.IsNullOrWhiteSpace(this.Name))
			{
				this.Name = Id.ToString();
			}

			this.self = (GComponent)go;
			GObjectHelper.Add(this.self, this);
			var com = go.asCom;
			if(com != null)
			{
				this.Total_Rate = (GTextField)com.GetChild("Total_Rate");
				this.playScale_1 = com.GetTransition("playScale_1");
				this.playScale_2 = com.GetTransition("playScale_2");
			}
		}
		
		public override void Dispose()
		{
			if(this.IsDisposed)
			{
				return;
			}
			// The IsDisposed check above makes a second Dispose call return before it touches
			// GObjectHelper again.
			base.Dispose();
			GObjectHelper.Remove(self);
			self = null;
			this.Total_Rate = null;
			this.playScale_1 = null;
			this.playScale_2 = null;
		}
	}
}
