/*
 * Wraps the Mmjl_MainBet component of mmjl@MmjlGame and exposes its buttons, its score and
 * countdown text fields, the BetItems and mainView_group groups, the clock image and the clockPos
 * transition. Two children, xuYa_Button and changeRate_Button, get their own wrapper entities
 * through their Create methods. This wrapper owns them: Dispose disposes both before dropping the
 * references, while plain children are only dereferenced. ComponentFactory.Create drives the awake
 * system into Awake, which binds and registers the GObject for GetFromPool.
 */
using System.Numerics;
using System.Collections.Generic;
using ETModel;
using FairyGUI;
namespace ETHotfix
{
	[ObjectSystem]
	public class FUIMmjl_MainBetAwakeSystem : AwakeSystem<FUIMmjl_MainBet, GObject>
	{
		public override void Awake(FUIMmjl_MainBet self, GObject go)
		{
			self.Awake(go);
		}
	}
	public sealed class FUIMmjl_MainBet: FUI
	{
		public const string UIPackageName = "mmjl@MmjlGame";
		public const string UIResName = "Mmjl_MainBet";
		public GComponent self;
		public FUIXuYa_Button xuYa_Button;
		public GButton cancelYaZhu_Button;
		public FUIChangeRate_Button changeRate_Button;
		public GTextField winSocre_text;
		public GTextField totalSocre_text;
		public GGroup BetItems;
		public GImage clock;
		public GTextField countDown_text;
		public GGroup mainView_group;
		public Transition clockPos;
		private static GObject CreateGObject() { return UIPackage.CreateObject(UIPackageName, UIResName); }
		private static void CreateGObjectAsync(UIPackage.CreateObjectCallback result) { UIPackage.CreateObjectAsync(UIPackageName, UIResName, result); }
		public static FUIMmjl_MainBet CreateInstance() { return ComponentFactory.Create<FUIMmjl_MainBet, GObject>(CreateGObject()); }
		public static ETTask<FUIMmjl_MainBet> CreateInstanceAsync(Entity domain) 
		{
			ETTaskCompletionSource<FUIMmjl_MainBet> tcs = new ETTaskCompletionSource<FUIMmjl_MainBet>();
			
			// Construction happens inside FairyGUI's callback, so the returned task completes only
			// after the object has been created.
			CreateGObjectAsync(go =>
			{
				tcs.SetResult(ComponentFactory.Create<FUIMmjl_MainBet, GObject>(go));
			});
			
			return tcs.Task;
		}
		public static FUIMmjl_MainBet Create(GObject go) { return ComponentFactory.Create<FUIMmjl_MainBet, GObject>(go); }
		public static FUIMmjl_MainBet GetFromPool(GObject go)
		{
			FUIMmjl_MainBet retObj = GObjectHelper.Get<FUIMmjl_MainBet>(go);
			if (retObj == null) retObj = Create(go);
			retObj.isFromFGUIPool = true;
			return retObj;
		}

		public void Awake(GObject go)
		{
			if (go == null) return;
			GObject = go;
			if (string.IsNullOrWhiteSpace(Name)) Name = this.Id.ToString();
			self = (GComponent)go;
			GObjectHelper.Add(self, this);
			var com = go.asCom;
			if (com != null)
			{
				// FUIXuYa_Button.Create binds its child GObject and registers it in GObjectHelper
				// the same way this class does.
				xuYa_Button = FUIXuYa_Button.Create(com.GetChild("xuYa_Button"));
				cancelYaZhu_Button = (GButton)com.GetChild("cancelYaZhu_Button");
				changeRate_Button = FUIChangeRate_Button.Create(com.GetChild("changeRate_Button"));
				winSocre_text = (GTextField)com.GetChild("winSocre_text");
				totalSocre_text = (GTextField)com.GetChild("totalSocre_text");
				BetItems = (GGroup)com.GetChild("BetItems");
				clock = (GImage)com.GetChild("clock");
				countDown_text = (GTextField)com.GetChild("countDown_text");
				mainView_group = (GGroup)com.GetChild("mainView_group");
				// Transitions are looked up on the component itself, not among its children.
				clockPos = com.GetTransition("clockPos");
			}
		}
		public override void Dispose()
		{
			if(IsDisposed) return;
			// The early return above means the nested wrappers below are disposed by this method
			// only once.
			base.Dispose();
			GObjectHelper.Remove(self);
			self = null;
			// Disposing the nested wrapper also removes its own GObjectHelper entry.
			xuYa_Button.Dispose(); xuYa_Button = null;
			cancelYaZhu_Button = null;
			changeRate_Button.Dispose(); changeRate_Button = null;
			winSocre_text = null;
			totalSocre_text = null;
			BetItems = null;
			clock = null;
			countDown_text = null;
			mainView_group = null;
			clockPos = null;
		}
	}
}
