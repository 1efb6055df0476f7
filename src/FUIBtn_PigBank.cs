/*
 * Wraps the Btn_PigBank button from the Slots_PigBank@PigBankGame package and exposes its state
 * and TimesState controllers, the guang image and the t0 transition. Every creation path runs
 * through ComponentFactory.Create and the AwakeSystem into Awake, which looks these parts up by
 * name on the button. Dispose clears them after unregistering the button.
 */
using ETModel;
using FairyGUI;
using FairyGUI.Utils;
using UnityEngine;
using System.Collections.Generic;


namespace ETHotfix
{
	[ObjectSystem]
	public class FUIBtn_PigBankAwakeSystem : AwakeSystem<FUIBtn_PigBank, GObject>
	{
		public override void Awake(FUIBtn_PigBank self, GObject go)
		{
			self.Awake(go);
		}
	}
	public sealed class FUIBtn_PigBank: FUI
	{
		public const string UIPackageName = "Slots_PigBank@PigBankGame";
	    public const string UIResName = "Btn_PigBank";
	    
	    public FairyGUI.GButton self;
		public FairyGUI.Controller state;
		public FairyGUI.Controller TimesState;
		public FairyGUI.GImage guang;
		public FairyGUI.Transition t0;
			
		private static GObject CreateGObject()
		{
			return UIPackage.CreateObject(UIPackageName, UIResName);
		}
		
		private static void CreateGObjectAsync(UIPackage.CreateObjectCallback result)
		{
			UIPackage.CreateObjectAsync(UIPackageName, UIResName, result);
		}

		public static FUIBtn_PigBank CreateInstance()
		{
			return ComponentFactory.Create<FUIBtn_PigBank, GObject>(CreateGObject(), false);
		}

		public static ETTask<FUIBtn_PigBank> CreateInstanceAsync(Entity domain)
		{
			ETTaskCompletionSource<FUIBtn_PigBank> tcs = new ETTaskCompletionSource<FUIBtn_PigBank>();

			CreateGObjectAsync((go) =>
			{
				tcs.SetResult(ComponentFactory.Create<FUIBtn_PigBank, GObject>(go, false));
			});
			return tcs.Task;
		}
		
		public static FUIBtn_PigBank Create(GObject go)
		{
			return ComponentFactory.Create<FUIBtn_PigBank, GObject>(go, false);
		}
		
		public static FUIBtn_PigBank GetFromPool(FairyGUI.GObject go)
		{
		    FUIBtn_PigBank fui =  GObjectHelper.Get<FUIBtn_PigBank>(go);
			if (fui == null)
			{
				fui = FUIBtn_PigBank.Create(go);
			}

			fui.isFromFGUIPool = true;
			return fui;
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

		    // The root must be a GButton; any other GObject makes this cast throw before the
		    // wrapper is registered.
		    self = (FairyGUI.GButton) go;
		    GObjectHelper.Add(self, this);

		    // GButton derives from GComponent, so once the cast has succeeded asCom returns the
		    // same object and the null check does not skip the lookups.
		    var com = go.asCom;
			if (com != null)
			{
					// GetController and GetTransition look entries up by name and give null when
					// the button has none of that name, so these fields can end up null.
					state = com.GetController("state");
					TimesState = com.GetController("TimesState");
					guang = (FairyGUI.GImage)com.GetChild("guang");
					t0 = com.GetTransition("t0");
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

				state = null;
			TimesState = null;
			guang = null;
			t0 = null;
			
		}
	}
}
