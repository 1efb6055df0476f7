/*
 * Wraps the Gatot_BigWin component as an FUI entity and binds its state controller, three graphs,
 * a Spine loader, the win text, two nested child components and the show and hide transitions.
 * Awake, reached through the awake system, looks up every part by name on the component. The two
 * nested parts become FUI wrappers of their own that this wrapper owns, so Dispose tears them down
 * along with its own GObjectHelper registration.
 */
using UnityEngine;
using FairyGUI;


namespace ETHotfix
{
	[ETModel.ObjectSystem]
	public class FUIGatot_BigWinAwakeSystem : AwakeSystem<FUIGatot_BigWin, FairyGUI.GObject> 
	{
		public override void Awake(FUIGatot_BigWin self, FairyGUI.GObject go)
		{
			self.Awake(go);
		}
	}

	public sealed class FUIGatot_BigWin:FUI
	{

		public const string UIPackageName = "Slots_Gatot@GatotGame";
		public const string UIResName = "Gatot_BigWin";
		public FairyGUI.GComponent self;
		public FairyGUI.Controller state;
		public FairyGUI.GGraph bigWin_lower;
		public FairyGUI.GGraph bigWin_mid;
		public FairyGUI.GGraph bigWin_high;
		public FairyGUI.GLoader3D Spine;
		public FairyGUI.GTextField WinText;
		public FUIGatoBigWinMain center;
		public FUIBtn_SkipWin Btn_SkipWin;
		public FairyGUI.Transition show;
		public FairyGUI.Transition hide;

		private static FairyGUI.GObject CreateGObject()
		{
			return FairyGUI.UIPackage.CreateObject(UIPackageName, UIResName);
		}

		private static void CreateGObjectAsync(FairyGUI.UIPackage.CreateObjectCallback result)
		{
			FairyGUI.UIPackage.CreateObjectAsync(UIPackageName, UIResName, result);
		}

		public static FUIGatot_BigWin CreateInstance()
		{
			return ComponentFactory.Create<FUIGatot_BigWin, FairyGUI.GObject>(CreateGObject());
		}

		public static ETModel.ETTask<FUIGatot_BigWin> CreateInstanceAsync(Entity domain)
		{
			ETModel.ETTaskCompletionSource<FUIGatot_BigWin> tcs = new ETModel.ETTaskCompletionSource<FUIGatot_BigWin>();
			CreateGObjectAsync(go=> 
				{
					tcs.SetResult(ComponentFactory.Create<FUIGatot_BigWin, FairyGUI.GObject>(go));
				}
			);
			return tcs.Task;
		}

		public static FUIGatot_BigWin Create(FairyGUI.GObject go)
		{
			return ComponentFactory.Create<FUIGatot_BigWin, FairyGUI.GObject>(go);
		}

		/// <summary>
		/// A wrapper already registered for go is reused, so its nested center and skip-button
		/// wrappers are not created a second time.
		/// </summary>
		public static FUIGatot_BigWin GetFromPool(FairyGUI.GObject go)
		{
			FUIGatot_BigWin retVal = GObjectHelper.Get<FUIGatot_BigWin>(go);
			if (retVal == null)
			{
				retVal = FUIGatot_BigWin.Create(go);
			}
			retVal.isFromFGUIPool = true;
			return retVal;
		}

		//推荐使用 FUIGatot_BigWin.CreateInstance来实例化UI
		public void Awake(FairyGUI.GObject go)
		{
			if (go == null)
				return;		
			this.GObject = go;
			if(string.IsNullOrWhiteSpace(this.Name)){
				this.Name = Id.ToString();
			}

			self = (FairyGUI.GComponent)go;

			GObjectHelper.Add(this.self, this);


			var com = go.asCom;
			if (com != null)
			{
				state = com.GetController("state");
				// GetChild finds children by name; a missing name gives null, which these casts
				// pass through, while a child of another type makes the cast throw.
				bigWin_lower = (FairyGUI.GGraph)com.GetChild("bigWin_lower");
				bigWin_mid = (FairyGUI.GGraph)com.GetChild("bigWin_mid");
				bigWin_high = (FairyGUI.GGraph)com.GetChild("bigWin_high");
				Spine = (FairyGUI.GLoader3D)com.GetChild("Spine");
				WinText = (FairyGUI.GTextField)com.GetChild("WinText");
				// Nested components are wrapped here so that their own fields are bound too; these
				// wrappers are created on every Awake and released in Dispose.
				center = FUIGatoBigWinMain.Create(com.GetChild("center"));
				Btn_SkipWin = FUIBtn_SkipWin.Create(com.GetChild("Btn_SkipWin"));
				show = com.GetTransition("show");
				hide = com.GetTransition("hide");
			}

		}
		
		public override void Dispose()
		{
			if (IsDisposed)
				return;
			
			base.Dispose();
			GObjectHelper.Remove(self);
			self = null;
			state = null;
			bigWin_lower = null;
			bigWin_mid = null;
			bigWin_high = null;
			Spine = null;
			WinText = null;
			// The null-conditional calls cover a wrapper whose Awake returned early on a null
			// GObject, which leaves center and Btn_SkipWin unset.
			center?.Dispose();
			center = null;
			Btn_SkipWin?.Dispose();
			Btn_SkipWin = null;
			show = null;
			hide = null;
		}
	}
}
