/*
 * Wraps the Fish_AI panel of fish_common, caching its "state" controller, its open and shut
 * transitions, and its text fields, groups, buttons and lock list. Six children are wrapped as
 * components: Btn_All and Btn_CancelAll as FUIBtn_Fish_AI_All, and four frames as
 * FUIFish_AI_Frame. These six are created in Awake and disposed in Dispose, so their lifetime
 * follows this panel. Every other part is a plain FairyGUI reference that Dispose only sets to
 * null.
 */
using System.Collections.Generic;
using ETModel;
using FairyGUI;

namespace ETHotfix
{
	[ObjectSystem]
	public class FUIFish_AIAwakeSystem: AwakeSystem<FUIFish_AI, GObject>
	{
		public override void Awake(FUIFish_AI self, FairyGUI.GObject go)
		{
			self.Awake(go);
		}
	}

	public sealed class FUIFish_AI: FUI
	{
		public const string UIPackageName = "fish_common@FishCommon";
		public const string UIResName = "Fish_AI";
		public FairyGUI.GComponent self;
		public FairyGUI.Controller state;
		public FUIBtn_Fish_AI_All Btn_All;
		public FairyGUI.GList LockList;
		public FairyGUI.GTextField tips;
		public FUIBtn_Fish_AI_All Btn_CancelAll;
		public FairyGUI.GGroup lock_group;
		public FairyGUI.GTextField Auto_Title;
		public FairyGUI.GTextField Lock_Title;
		public FUIFish_AI_Frame BulletCount_Frame;
		public FUIFish_AI_Frame BigWin_Frame;
		public FUIFish_AI_Frame Win_Frame;
		public FUIFish_AI_Frame Lose_Frame;
		public FairyGUI.GGroup frame;
		public FairyGUI.GButton Btn_Auto;
		public FairyGUI.GButton Btn_Lock;
		public FairyGUI.GButton Btn_Start;
		public FairyGUI.GButton Btn_Cancle;
		public FairyGUI.GGroup Buttons;
		public FairyGUI.GGroup left;
		public FairyGUI.Transition open;
		public FairyGUI.Transition shut;
		private static GObject CreateGObject()
		{
			return UIPackage.CreateObject(UIPackageName, UIResName);
		}

		private static void CreateGObjectAsync(UIPackage.CreateObjectCallback result)
		{
			UIPackage.CreateObjectAsync(UIPackageName, UIResName, result);
		}
		
		public static FUIFish_AI CreateInstance()
		{
			return ComponentFactory.Create<FUIFish_AI, GObject>(CreateGObject(), false);
		}
		
		public static ETTask<FUIFish_AI> CreateInstanceAsync(Entity domain)
		{
			ETTaskCompletionSource<FUIFish_AI> tcs = new ETTaskCompletionSource<FUIFish_AI>();
			CreateGObjectAsync((go) => { tcs.SetResult(ComponentFactory.Create<FUIFish_AI, GObject>(go, false)); });
			return tcs.Task;
		}

		public static FUIFish_AI Create(GObject go)
		{
			return ComponentFactory.Create<FUIFish_AI, GObject>(go, false);
		}

		public static FUIFish_AI GetFromPool(GObject go)
		{
			// Reuses the wrapper that Awake registered for this GObject, or builds a new one when
			// none is registered.
			FUIFish_AI fui = GObjectHelper.Get<FUIFish_AI>(go);
			if (fui == null)
			{
				fui = FUIFish_AI.Create(go);
			}
			fui.isFromFGUIPool = true;
			return fui;
		}

		public void Awake(FairyGUI.GObject go)
		{
			if (go == null)
			{
				return;
			}
			GObject = go;
			if (string.IsNullOrWhiteSpace(this.Name))
			{
				this.Name = this.Id.ToString();
			}
			self = (FairyGUI.GComponent)go;
			GObjectHelper.Add(self, this);
			var com = go.asCom;
			if (com != null)
			{
				state = com.GetController("state");
				// FUIBtn_Fish_AI_All casts its object to GButton during Awake, so the Btn_All and
				// Btn_CancelAll children must both be buttons.
				Btn_All = FUIBtn_Fish_AI_All.Create(com.GetChild("Btn_All"));
				LockList = (FairyGUI.GList)com.GetChild("LockList");
				tips = (FairyGUI.GTextField)com.GetChild("tips");
				Btn_CancelAll = FUIBtn_Fish_AI_All.Create(com.GetChild("Btn_CancelAll"));
				lock_group = (FairyGUI.GGroup)com.GetChild("lock_group");
				Auto_Title = (FairyGUI.GTextField)com.GetChild("Auto_Title");
				Lock_Title = (FairyGUI.GTextField)com.GetChild("Lock_Title");
				// Each frame child gets its own new FUIFish_AI_Frame wrapper, and this panel
				// disposes all four of them.
				BulletCount_Frame = FUIFish_AI_Frame.Create(com.GetChild("BulletCount_Frame"));
				BigWin_Frame = FUIFish_AI_Frame.Create(com.GetChild("BigWin_Frame"));
				Win_Frame = FUIFish_AI_Frame.Create(com.GetChild("Win_Frame"));
				Lose_Frame = FUIFish_AI_Frame.Create(com.GetChild("Lose_Frame"));
				frame = (FairyGUI.GGroup)com.GetChild("frame");
				// These four buttons are plain references, unlike Btn_All and Btn_CancelAll, so no
				// child wrapper is made for them.
				Btn_Auto = (FairyGUI.GButton)com.GetChild("Btn_Auto");
				Btn_Lock = (FairyGUI.GButton)com.GetChild("Btn_Lock");
				Btn_Start = (FairyGUI.GButton)com.GetChild("Btn_Start");
				Btn_Cancle = (FairyGUI.GButton)com.GetChild("Btn_Cancle");
				Buttons = (FairyGUI.GGroup)com.GetChild("Buttons");
				left = (FairyGUI.GGroup)com.GetChild("left");
				// Both transitions are found by name on the panel; a transition that does not
				// exist leaves its field null.
				open = com.GetTransition("open");
				shut = com.GetTransition("shut");
			}
			
		}
		public override void Dispose()
		{
			if(this.IsDisposed)
			{
				return;
			}
			base.Dispose();
			GObjectHelper.Remove(self);
			this.self = null;
			state = null;
			// Nested wrappers such as Btn_All are disposed before their fields are cleared,
			// whereas plain references such as LockList are only nulled.
			Btn_All.Dispose();
			Btn_All = null;
			LockList = null;
			tips = null;
			Btn_CancelAll.Dispose();
			Btn_CancelAll = null;
			lock_group = null;
			Auto_Title = null;
			Lock_Title = null;
			BulletCount_Frame.Dispose();
			BulletCount_Frame = null;
			BigWin_Frame.Dispose();
			BigWin_Frame = null;
			Win_Frame.Dispose();
			Win_Frame = null;
			Lose_Frame.Dispose();
			Lose_Frame = null;
			frame = null;
			Btn_Auto = null;
			Btn_Lock = null;
			Btn_Start = null;
			Btn_Cancle = null;
			Buttons = null;
			left = null;
			open = null;
			shut = null;
		}
	}
}
