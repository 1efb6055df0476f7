/*
 * Wraps the Btn_SweetBonanza_UpFreeGame button in an ET component and caches its State controller
 * and gold text field. Creation runs through ComponentFactory.Create, and the system below
 * forwards its awake to Awake. Awake registers the wrapper with GObjectHelper so GetFromPool can
 * find it later, and Dispose unregisters it and clears the cached references.
 */
using System.Threading.Tasks;
using ETModel;
using FairyGUI;
using UnityEngine;

namespace ETHotfix
{
	[ObjectSystem]
	public class FUIBtn_SweetBonanza_UpFreeGameAwakeSystem : AwakeSystem<FUIBtn_SweetBonanza_UpFreeGame, GObject>
	{
		public override void Awake(FUIBtn_SweetBonanza_UpFreeGame self, GObject go)
		{
			self.Awake(go);
		}
	}
	
	public sealed class FUIBtn_SweetBonanza_UpFreeGame: FUI
	{
		public const string UIPackageName = "Slots_SweetBonanza@SweetBonanzaGame";
		public const string UIResName = "Btn_SweetBonanza_UpFreeGame";

		public GButton self;
		public Controller State;
		public GTextField gold;

		private static GObject CreateGObject()
		{
			return UIPackage.CreateObject(UIPackageName, UIResName);
		}
		
		private static void CreateGObjectAsync(UIPackage.CreateObjectCallback result)
		{
			UIPackage.CreateObjectAsync(UIPackageName, UIResName, result);
		}

		
		public static FUIBtn_SweetBonanza_UpFreeGame CreateInstance()
		{
			return ComponentFactory.Create<FUIBtn_SweetBonanza_UpFreeGame, GObject>(CreateGObject());
		}
		
		public static ETTask<FUIBtn_SweetBonanza_UpFreeGame> CreateInstanceAsync(Entity domain)
		{
			ETTaskCompletionSource<FUIBtn_SweetBonanza_UpFreeGame> tcs = new ETTaskCompletionSource<FUIBtn_SweetBonanza_UpFreeGame>();
			CreateGObjectAsync(go => { tcs.SetResult(ComponentFactory.Create<FUIBtn_SweetBonanza_UpFreeGame, GObject>(go)); });
			return tcs.Task;
		}
		
		public static FUIBtn_SweetBonanza_UpFreeGame Create(GObject go)
		{
			return ComponentFactory.Create<FUIBtn_SweetBonanza_UpFreeGame, GObject>(go);
		}

		public static FUIBtn_SweetBonanza_UpFreeGame GetFromPool(GObject go)
		{
			var ui = GObjectHelper.Get<FUIBtn_SweetBonanza_UpFreeGame>(go);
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
			if (string.IsNullOrWhiteSpace(this.Name))
			{
				this.Name = this.Id.ToString();
			}
			// This is a hard cast, so an object that is not a GButton throws here, before any
			// mapping is registered.
			self = (GButton)go;
			GObjectHelper.Add(self, this);
			
			var com = go.asCom;
			if (com != null)
			{
				// This field is null when the component has no controller named State, and when
				// asCom is null neither lookup runs.
				State = com.GetController("State");
				gold = (GTextField)com.GetChild("gold");
			}
		}
		
		public override void Dispose()
		{
			if (this.IsDisposed)
			{
				return;
			}
				
			base.Dispose();
			// Runs after base.Dispose, and the IsDisposed check above keeps a second call from
			// reaching it.
			GObjectHelper.Remove(self);
			self = null;
			State = null;
			gold = null;
		}
	}
}
