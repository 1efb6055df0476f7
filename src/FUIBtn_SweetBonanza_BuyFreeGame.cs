/*
 * Wraps the Btn_SweetBonanza_BuyFreeGame button from the SweetBonanza FairyGUI package in an ET
 * component and caches its gold text field. Each creation path ends in ComponentFactory.Create
 * with a GObject. The system below forwards that awake to Awake, which binds the wrapper and the
 * object through GObjectHelper, and Dispose removes the binding.
 */
using System.Threading.Tasks;
using ETModel;
using FairyGUI;
using UnityEngine;

namespace ETHotfix
{
	/// <summary>
	/// Tagged with ObjectSystem so that the awake raised for this component with a GObject argument
	/// reaches the instance Awake.
	/// </summary>
	[ObjectSystem]
	public class FUIBtn_SweetBonanza_BuyFreeGameAwakeSystem : AwakeSystem<FUIBtn_SweetBonanza_BuyFreeGame, GObject>
	{
		public override void Awake(FUIBtn_SweetBonanza_BuyFreeGame self, GObject go)
		{
			self.Awake(go);
		}
	}
	
	public sealed class FUIBtn_SweetBonanza_BuyFreeGame: FUI
	{
		public const string UIPackageName = "Slots_SweetBonanza@SweetBonanzaGame";
		public const string UIResName = "Btn_SweetBonanza_BuyFreeGame";

		public GButton self;
		public GTextField gold;

		private static GObject CreateGObject()
		{
			return UIPackage.CreateObject(UIPackageName, UIResName);
		}
		
		private static void CreateGObjectAsync(UIPackage.CreateObjectCallback result)
		{
			UIPackage.CreateObjectAsync(UIPackageName, UIResName, result);
		}

		
		public static FUIBtn_SweetBonanza_BuyFreeGame CreateInstance()
		{
			return ComponentFactory.Create<FUIBtn_SweetBonanza_BuyFreeGame, GObject>(CreateGObject());
		}
		
		public static ETTask<FUIBtn_SweetBonanza_BuyFreeGame> CreateInstanceAsync(Entity domain)
		{
			ETTaskCompletionSource<FUIBtn_SweetBonanza_BuyFreeGame> tcs = new ETTaskCompletionSource<FUIBtn_SweetBonanza_BuyFreeGame>();
			// The returned task stays pending until FairyGUI invokes the callback, then completes
			// with a new wrapper around the object it passes.
			CreateGObjectAsync(go => { tcs.SetResult(ComponentFactory.Create<FUIBtn_SweetBonanza_BuyFreeGame, GObject>(go)); });
			return tcs.Task;
		}
		
		public static FUIBtn_SweetBonanza_BuyFreeGame Create(GObject go)
		{
			return ComponentFactory.Create<FUIBtn_SweetBonanza_BuyFreeGame, GObject>(go);
		}

		public static FUIBtn_SweetBonanza_BuyFreeGame GetFromPool(GObject go)
		{
			// Reuses a wrapper already bound to this object by an earlier Awake, and creates a new
			// component only for an unbound object.
			var ui = GObjectHelper.Get<FUIBtn_SweetBonanza_BuyFreeGame>(go);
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
			self = (GButton)go;
			GObjectHelper.Add(self, this);
			
			var com = go.asCom;
			if (com != null)
			{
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
			GObjectHelper.Remove(self);
			self = null;
			gold = null;
		}
	}
}
