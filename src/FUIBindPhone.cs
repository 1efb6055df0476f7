/*
 * Gives the Account package's BindPhone component a typed entity wrapper whose fields point at its
 * controllers, text inputs, buttons and groups. The static creators build the GObject either
 * synchronously or through a FairyGUI callback, then hand it to ComponentFactory. GetFromPool
 * instead reuses whatever wrapper GObjectHelper already maps to that GObject. Awake fills the
 * fields and registers the mapping, and Dispose removes it and disposes the nested BaseWindow
 * wrapper, so the fields are null before Awake and after Dispose.
 */
using ETModel;
using FairyGUI;
using System.Collections.Generic;
using UnityEngine;

namespace ETHotfix
{
	public sealed class FUIBindPhone : FUI
	{
		public const string UIPackageName = "Account";
		public const string UIResName = "BindPhone";

		public GComponent self;
		public Controller VerifyControl;
		public Controller countryCodeControl;
		public FUIWindow_OneButton BaseWindow;
		public GTextInput inputverifyCodeText;
		public GButton sendVerifyCodeButton;
		public GButton countDownButton;
		public GTextField countryCodeText;
		public GTextInput inputPhoneNumText;
		public GGroup verifyPhoneGroup;
		public GTextInput inputPassWordText;
		public GTextInput surePassWordText;
		public GGroup setPassWordGroup;
		public GButton Btn_FBKeFu;
		public GButton bindOverButton;
		public GGroup main;

		private static GObject CreateGObject()
		{
			return UIPackage.CreateObject(UIPackageName, UIResName);
		}

		private static void CreateGObjectAsync(UIPackage.CreateObjectCallback result)
		{
			UIPackage.CreateObjectAsync(UIPackageName, UIResName, result);
		}

		public static FUIBindPhone CreateInstance()
		{
			return ComponentFactory.Create<FUIBindPhone, GObject>(CreateGObject());
		}

		/// <summary>
		/// The task completes inside FairyGUI's load callback, where the wrapper is created from
		/// the loaded GObject.
		/// </summary>
		public static ETTask<FUIBindPhone> CreateInstanceAsync(Entity domain)
		{
			ETTaskCompletionSource<FUIBindPhone> tcs = new ETTaskCompletionSource<FUIBindPhone>();
			
			CreateGObjectAsync((go) =>
			{
				tcs.SetResult(ComponentFactory.Create<FUIBindPhone, GObject>(go));
			} );
			return tcs.Task;
		}

		public static FUIBindPhone Create(GObject go)
		{
			return ComponentFactory.Create<FUIBindPhone, GObject>(go);
		}

		/// <summary>
		/// Reuses a wrapper registered for go by an earlier Awake, otherwise creates one; both
		/// paths set isFromFGUIPool.
		/// </summary>
		public static FUIBindPhone GetFromPool(GObject go)
		{
			FUIBindPhone fui = GObjectHelper.Get<FUIBindPhone>(go);
			if(fui == null)
			{ 
				fui = Create(go);
			}
			fui.isFromFGUIPool = true;
			return fui;
		}

		public void Awake(GObject go)
		{
			// A null go leaves the wrapper without a GObject and with every field null.
			if (go == null)
			{
				return ;
			}

			this.GObject = go;

			// An empty or whitespace Name becomes the Id as text, e.g. Id 1001 gives "1001".
			if (string.IsNullOrWhiteSpace(Name))
			{
				Name = Id.ToString();
			}

			this.self = (GComponent)go;
			// This mapping is what GetFromPool looks up for the same GObject.
			GObjectHelper.Add(this.self, this);
			GComponent com = go.asCom;
			if (com != null)
			{
				VerifyControl = com.GetController("VerifyControl");
				countryCodeControl = com.GetController("countryCodeControl");
				// BaseWindow is a wrapper entity of its own, so Dispose disposes it instead of
				// just dropping the reference.
				this.BaseWindow = FUIWindow_OneButton.Create(com.GetChild("BaseWindow"));
				// A child whose actual type differs from its cast throws InvalidCastException
				// here.
				inputverifyCodeText = (GTextInput)com.GetChild("inputverifyCodeText");
				sendVerifyCodeButton = (GButton)com.GetChild("sendVerifyCodeButton");
				countDownButton = (GButton)com.GetChild("countDownButton");
				countryCodeText = (GTextField)com.GetChild("countryCodeText");
				inputPhoneNumText = (GTextInput)com.GetChild("inputPhoneNumText");
				verifyPhoneGroup = (GGroup)com.GetChild("verifyPhoneGroup");
				inputPassWordText = (GTextInput)com.GetChild("inputPassWordText");
				surePassWordText = (GTextInput)com.GetChild("surePassWordText");
				setPassWordGroup = (GGroup)com.GetChild("setPassWordGroup");
				Btn_FBKeFu = (GButton)com.GetChild("Btn_FBKeFu");
				bindOverButton = (GButton)com.GetChild("bindOverButton");
				main = (GGroup)com.GetChild("main");
			}
		}

		public override void Dispose()
		{
			// A second Dispose call returns here, before base disposal or the BaseWindow call.
			if(this.IsDisposed)
			{
				return;
			}

			base.Dispose();

			GObjectHelper.Remove(this.self);
			this.self = null;
			VerifyControl = null;
			countryCodeControl = null;
			this.BaseWindow.Dispose();
			this.BaseWindow = null;
			inputverifyCodeText = null;
			sendVerifyCodeButton = null;
			countDownButton = null;
			countryCodeText = null;
			inputPhoneNumText = null;
			verifyPhoneGroup = null;
			inputPassWordText = null;
			surePassWordText = null;
			setPassWordGroup = null;
			Btn_FBKeFu = null;
			bindOverButton = null;
			main = null;
	 	}
	}
}
