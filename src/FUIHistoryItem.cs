/*
 * Wraps a history item template from the mmjl@MmjlGame package, exposing its state controller, bet
 * loader, crown image and Item group. An ET awake system routes the GObject passed at creation
 * into Awake. Awake binds the wrapper, registers it with GObjectHelper and resolves the children
 * by name. GetFromPool reuses a registered wrapper for an object, and Dispose unregisters it and
 * clears the references.
 */
using FairyGUI;
using UnityEngine.Playables;
using ETModel;
using System.Threading.Tasks;

namespace ETHotfix
{
	/// <summary>
	/// ObjectSystem lets ET's event system discover this class, so creating an FUIHistoryItem with
	/// a GObject calls Awake on it.
	/// </summary>
	[ObjectSystem]
	public class FUIHistoryItemAwakeSystem : AwakeSystem<FUIHistoryItem, GObject> {
		public override void Awake(FUIHistoryItem self, GObject go) { 
			self.Awake(go);
		 }
	} 
	public sealed class FUIHistoryItem : FUI
	{
		public const string UIPackageName = "mmjl@MmjlGame";
		public const string UIResName = "HistoryItem";
		public GComponent self;
		public Controller StateControl;
		public GLoader bet;
		public GImage crown;
		public GGroup Item;
	
	private static GObject CreateGObject()
	{
			return UIPackage.CreateObject(UIPackageName, UIResName);
	}
	
	private static void CreateGObjectAsync(UIPackage.CreateObjectCallback result)
	{
			UIPackage.CreateObjectAsync(UIPackageName, UIResName, result);
	}

		public static FUIHistoryItem CreateInstance()
		{
			return ComponentFactory.Create<FUIHistoryItem, GObject>(CreateGObject());
		}

		/// <summary>
		/// The domain parameter is unused. The result arrives when FairyGUI's asynchronous creation
		/// callback fires.
		/// </summary>
		public static ETTask<FUIHistoryItem> CreateInstanceAsync(Entity domain)
		 {
		      ETTaskCompletionSource<FUIHistoryItem> tcs = new ETTaskCompletionSource<FUIHistoryItem>();
		      CreateGObjectAsync((go) => 
		      {
		         	tcs.SetResult(ComponentFactory.Create<FUIHistoryItem, GObject>(go));    
		      });
		      return tcs.Task;
		 }

		public static FUIHistoryItem Create(GObject go)
		{
			return ComponentFactory.Create<FUIHistoryItem, GObject>(go);
		}
		
		/// <summary>
		/// Prefers the wrapper already registered for go over creating a new one, then sets
		/// isFromFGUIPool.
		/// </summary>
		public static FUIHistoryItem GetFromPool(GObject go)
		{
			var ui = GObjectHelper.Get<FUIHistoryItem>(go);
			if (ui == null)
			{
				ui = FUIHistoryItem.Create(go);
			}
			ui.isFromFGUIPool = true;
			return ui;
		}	

		public void Awake(GObject go)
		{
			// A null go returns early, leaving the wrapper without an object.
			if (go == null)
			{
				return;
			}
			GObject=go;
			if (string.IsNullOrWhiteSpace(Name))
			{
				Name = this.Id.ToString();
			}
			// A non-GComponent object makes this cast throw.
			self = (GComponent)go;
			// Registering here is what lets GetFromPool find this instance again.
			GObjectHelper.Add(self,this);
			// If asCom is null, none of the four children are resolved and all stay null.
			var goCom = go.asCom;
			if (goCom != null)
			{
				StateControl=goCom.GetController("StateControl");
				bet = (GLoader)goCom.GetChild("bet");
				crown = (GImage)goCom.GetChild("crown");
				Item = (GGroup)goCom.GetChild("Item");
			}
		}
		
		public override void Dispose()
		{
			// Repeated Dispose calls return here without touching GObjectHelper again.
			if (IsDisposed)
			{
				return;
			}		
			base.Dispose();
			// Remove runs while self is still set, so it has to come before self is cleared.
			GObjectHelper.Remove(self);
			self = null;
			StateControl = null;
			bet=null;
			crown=null;
			Item=null;
		}
		
	}
}
