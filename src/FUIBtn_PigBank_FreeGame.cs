/*
 * Wraps the Btn_PigBank_FreeGame button from the Slots_PigBank@PigBankGame package. It has the
 * same members as FUIBtn_PigBank: two controllers, one image and one transition, all found by name
 * in Awake. Every creation path ends in ComponentFactory.Create, whose awake step calls Awake with
 * the GObject. GetFromPool first tries to reuse a wrapper already known for that GObject.
 */
using ETModel;
using FairyGUI;
using FairyGUI.Utils;
using UnityEngine;
using System.Collections.Generic;


namespace ETHotfix
{
	[ObjectSystem]
	public class FUIBtn_PigBank_FreeGameAwakeSystem : AwakeSystem<FUIBtn_PigBank_FreeGame, GObject>
	{
		public override void Awake(FUIBtn_PigBank_FreeGame self, GObject go)
		{
			self.Awake(go);
		}
	}
	public sealed class FUIBtn_PigBank_FreeGame: FUI
	{
		public const string UIPackageName = "Slots_PigBank@PigBankGame";
	    public const string UIResName = "Btn_PigBank_FreeGame";
	    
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

		public static FUIBtn_PigBank_FreeGame CreateInstance()
		{
			return ComponentFactory.Create<FUIBtn_PigBank_FreeGame, GObject>(CreateGObject(), false);
		}

		public static ETTask<FUIBtn_PigBank_FreeGame> CreateInstanceAsync(Entity domain)
		{
			ETTaskCompletionSource<FUIBtn_PigBank_FreeGame> tcs = new ETTaskCompletionSource<FUIBtn_PigBank_FreeGame>();

			// CreateObjectAsync can finish later, so the wrapper is built inside the callback and
			// handed to the task there.
			CreateGObjectAsync((go) =>
			{
				tcs.SetResult(ComponentFactory.Create<FUIBtn_PigBank_FreeGame, GObject>(go, false));
			});
			return tcs.Task;
		}
		
		public static FUIBtn_PigBank_FreeGame Create(GObject go)
		{
			return ComponentFactory.Create<FUIBtn_PigBank_FreeGame, GObject>(go, false);
		}
		
		public static FUIBtn_PigBank_FreeGame GetFromPool(FairyGUI.GObject go)
		{
		    // A wrapper registered earlier for this GObject is reused. A new one is created and
		    // awakened only when Get gives null.
		    FUIBtn_PigBank_FreeGame fui =  GObjectHelper.Get<FUIBtn_PigBank_FreeGame>(go);
			if (fui == null)
			{
				fui = FUIBtn_PigBank_FreeGame.Create(go);
			}

			// Both reused and newly created wrappers are flagged as pool-sourced before they are
			// returned.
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

		    self = (FairyGUI.GButton) go;
		    GObjectHelper.Add(self, this);

		    var com = go.asCom;
			if (com != null)
			{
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
			
			// Remove runs before self is cleared because it needs the same object that Awake
			// passed to Add.
			GObjectHelper.Remove(self);
		    self = null;

				state = null;
			TimesState = null;
			guang = null;
			t0 = null;
			
		}
	}
}
