/*
 * Wraps the WhatsAppSetting component from the PersonalDetails package, which holds a nested
 * FUIWindow_OneButton named BaseWindow and the WhatsAppInput text input. Every factory method ends
 * in ComponentFactory.Create, whose awake step runs Awake to register the wrapper and resolve both
 * children by name. Dispose undoes the registration and disposes BaseWindow.
 */
using ETModel;
using FairyGUI;
using FairyGUI.Utils;
using UnityEngine;
using System.Collections.Generic;


namespace ETHotfix
{
	[ObjectSystem]
	public class FUIWhatsAppSettingAwakeSystem : AwakeSystem<FUIWhatsAppSetting, GObject>
	{
		public override void Awake(FUIWhatsAppSetting self, GObject go)
		{
			self.Awake(go);
		}
	}
	public sealed class FUIWhatsAppSetting: FUI
	{
		public const string UIPackageName = "PersonalDetails";
	    public const string UIResName = "WhatsAppSetting";
	    
	    public FairyGUI.GComponent self;
		public FUIWindow_OneButton BaseWindow;
		public FairyGUI.GTextInput WhatsAppInput;
			
		private static GObject CreateGObject()
		{
			return UIPackage.CreateObject(UIPackageName, UIResName);
		}
		
		private static void CreateGObjectAsync(UIPackage.CreateObjectCallback result)
		{
			UIPackage.CreateObjectAsync(UIPackageName, UIResName, result);
		}

		public static FUIWhatsAppSetting CreateInstance()
		{
			return ComponentFactory.Create<FUIWhatsAppSetting, GObject>(CreateGObject(), false);
		}

		public static ETTask<FUIWhatsAppSetting> CreateInstanceAsync(Entity domain)
		{
			ETTaskCompletionSource<FUIWhatsAppSetting> tcs = new ETTaskCompletionSource<FUIWhatsAppSetting>();

			CreateGObjectAsync((go) =>
			{
				// The factory call is made inside the callback so that the GObject exists before
				// Awake receives it.
				tcs.SetResult(ComponentFactory.Create<FUIWhatsAppSetting, GObject>(go, false));
			});
			return tcs.Task;
		}
		
		public static FUIWhatsAppSetting Create(GObject go)
		{
			return ComponentFactory.Create<FUIWhatsAppSetting, GObject>(go, false);
		}
		
		public static FUIWhatsAppSetting GetFromPool(FairyGUI.GObject go)
		{
		    FUIWhatsAppSetting fui =  GObjectHelper.Get<FUIWhatsAppSetting>(go);
			if (fui == null)
			{
				fui = FUIWhatsAppSetting.Create(go);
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

		    self = (FairyGUI.GComponent) go;
		    GObjectHelper.Add(self, this);

		    var com = go.asCom;
			if (com != null)
			{
					// BaseWindow is wrapped through FUIWindow_OneButton.Create, so it is awakened
					// with the child object as a wrapper of its own.
					this.BaseWindow = FUIWindow_OneButton.Create((com.GetChild("BaseWindow")));
					WhatsAppInput = (FairyGUI.GTextInput)com.GetChild("WhatsAppInput");
			}
		}
		
		public override void Dispose()
		{
			// The IsDisposed check stops a repeat call from running base.Dispose or
			// GObjectHelper.Remove a second time.
			if (this.IsDisposed)
			{
				return;
			}
			base.Dispose();
			
			GObjectHelper.Remove(self);
		    self = null;

				// This wrapper created BaseWindow in Awake, so it disposes BaseWindow along with
				// itself.
				this.BaseWindow.Dispose();
				this.BaseWindow = null;
			WhatsAppInput = null;
			
		}
	}
}
