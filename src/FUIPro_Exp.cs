/*
 * Wraps the Pro_exp progress bar from the PersonalDetails package and exposes its maxControl
 * controller and maxTitle text field. The factory methods hand a GObject to
 * ComponentFactory.Create, the AwakeSystem forwards it to Awake, and Awake binds the wrapper to
 * it. Dispose reverses that binding.
 */
using ETModel;
using FairyGUI;
using FairyGUI.Utils;
using UnityEngine;
using System.Collections.Generic;


namespace ETHotfix
{
	[ObjectSystem]
	public class FUIPro_expAwakeSystem : AwakeSystem<FUIPro_exp, GObject>
	{
		public override void Awake(FUIPro_exp self, GObject go)
		{
			self.Awake(go);
		}
	}
	public sealed class FUIPro_exp: FUI
	{
		public const string UIPackageName = "PersonalDetails";
	    public const string UIResName = "Pro_exp";
	    
	    public FairyGUI.GProgressBar self;
		public FairyGUI.Controller maxControl;
		public FairyGUI.GTextField maxTitle;
			
		private static GObject CreateGObject()
		{
			return UIPackage.CreateObject(UIPackageName, UIResName);
		}
		
		private static void CreateGObjectAsync(UIPackage.CreateObjectCallback result)
		{
			UIPackage.CreateObjectAsync(UIPackageName, UIResName, result);
		}

		public static FUIPro_exp CreateInstance()
		{
			return ComponentFactory.Create<FUIPro_exp, GObject>(CreateGObject(), false);
		}

		public static ETTask<FUIPro_exp> CreateInstanceAsync(Entity domain)
		{
			ETTaskCompletionSource<FUIPro_exp> tcs = new ETTaskCompletionSource<FUIPro_exp>();

			CreateGObjectAsync((go) =>
			{
				tcs.SetResult(ComponentFactory.Create<FUIPro_exp, GObject>(go, false));
			});
			return tcs.Task;
		}
		
		public static FUIPro_exp Create(GObject go)
		{
			return ComponentFactory.Create<FUIPro_exp, GObject>(go, false);
		}
		
		public static FUIPro_exp GetFromPool(FairyGUI.GObject go)
		{
		    FUIPro_exp fui =  GObjectHelper.Get<FUIPro_exp>(go);
			if (fui == null)
			{
				fui = FUIPro_exp.Create(go);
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

		    // The root is typed as a GProgressBar rather than a plain component, so self gives
		    // direct access to the bar; any other GObject type throws here.
		    self = (FairyGUI.GProgressBar) go;
		    GObjectHelper.Add(self, this);

		    // GProgressBar derives from GComponent, so asCom is the same object and the child
		    // lookups below still run.
		    var com = go.asCom;
			if (com != null)
			{
					// maxControl is looked up by name on the bar and is null if the bar has no
					// controller of that name.
					maxControl = com.GetController("maxControl");
					maxTitle = (FairyGUI.GTextField)com.GetChild("maxTitle");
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

				maxControl = null;
			maxTitle = null;
			
		}
	}
}
