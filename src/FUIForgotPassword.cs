/*
 * Provides a typed entity view over the Account package's ForgotPassword component: two
 * controllers, phone, verify-code and password inputs, send and countdown buttons, groups, and the
 * nested BaseWindow wrapper. A new instance is made through ComponentFactory from a freshly
 * created or asynchronously loaded GObject, and the AwakeSystem routes that GObject into Awake.
 * GetFromPool reuses an instance already mapped to the GObject. Awake resolves children by name
 * and registers the mapping, and Dispose removes it before nulling the fields.
 */
using ETModel;
using FairyGUI;
using System.Collections.Generic;
using UnityEngine;

namespace ETHotfix
{
	/// <summary>
	/// Hook for Awake with a GObject argument; it defers entirely to the instance method.
	/// </summary>
	[ObjectSystem]
	public class FUIForgotPasswordAwakeSystem : AwakeSystem<FUIForgotPassword, GObject> 
	{
		public override void Awake(FUIForgotPassword self, GObject go)
		{
			self.Awake(go);
		}
	}

	public sealed class FUIForgotPassword : FUI
	{
		public const string UIPackageName = "Account";
		public const string UIResName = "ForgotPassword";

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
		public GButton findOverButton;
		public GGroup main;

		private static GObject CreateGObject()
		{
			return UIPackage.CreateObject(UIPackageName, UIResName);
		}

		private static void CreateGObjectAsync(UIPackage.CreateObjectCallback result)
		{
			UIPackage.CreateObjectAsync(UIPackageName, UIResName, result);
		}

		public static FUIForgotPassword CreateInstance()
		{
			return ComponentFactory.Create<FUIForgotPassword, GObject>(CreateGObject());
		}

		/// <summary>
		/// Completion is driven by FairyGUI's callback rather than by anything awaited here.
		/// </summary>
		public static ETTask<FUIForgotPassword> CreateInstanceAsync(Entity domain)
		{
			ETTaskCompletionSource<FUIForgotPassword> tcs = new ETTaskCompletionSource<FUIForgotPassword>();
			
			CreateGObjectAsync((go) =>
			{
				tcs.SetResult(ComponentFactory.Create<FUIForgotPassword, GObject>(go));
			} );
			return tcs.Task;
		}

		public static FUIForgotPassword Create(GObject go)
		{
			return ComponentFactory.Create<FUIForgotPassword, GObject>(go);
		}

		public static FUIForgotPassword GetFromPool(GObject go)
		{
			// The GObjectHelper lookup finds wrappers registered by Awake and not yet removed by
			// Dispose.
			FUIForgotPassword fui = GObjectHelper.Get<FUIForgotPassword>(go);
			if(fui == null)
			{ 
				fui = Create(go);
			}
			// The flag is set on reused and new wrappers alike.
			fui.isFromFGUIPool = true;
			return fui;
		}

		public void Awake(GObject go)
		{
			if (go == null)
			{
				return ;
			}

			this.GObject = go;

			// A blank Name is replaced by the Id as text, e.g. Id 42 yields "42".
			if (string.IsNullOrWhiteSpace(Name))
			{
				Name = Id.ToString();
			}

			this.self = (GComponent)go;
			GObjectHelper.Add(this.self, this);
			GComponent com = go.asCom;
			if (com != null)
			{
				// Controllers are looked up by name on the component, separately from the child
				// widgets.
				VerifyControl = com.GetController("VerifyControl");
				countryCodeControl = com.GetController("countryCodeControl");
				// Building BaseWindow creates a separate entity, which Dispose has to dispose.
				this.BaseWindow = FUIWindow_OneButton.Create(com.GetChild("BaseWindow"));
				// A child of another widget type makes its cast throw InvalidCastException.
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
				findOverButton = (GButton)com.GetChild("findOverButton");
				main = (GGroup)com.GetChild("main");
			}
		}

		public override void Dispose()
		{
			if(this.IsDisposed)
			{
				return;
			}

			// Base disposal happens before the GObjectHelper mapping is removed.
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
			findOverButton = null;
			main = null;
	 	}
	}
}
