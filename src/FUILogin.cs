/*
 * Wraps the Login package's Login component in an ET component that exposes its version and
 * protocol text, its buttons and the center group. The factories build or accept the GObject and
 * hand it to ComponentFactory, and the ObjectSystem forwards the awake call to Awake. Awake casts
 * each named child to its field and registers the component in GObjectHelper. No child here has
 * its own wrapper, so Dispose only unregisters the component and clears the references.
 */
using FairyGUI;
using ETModel;
using UnityEngine;

namespace ETHotfix
{
	[ObjectSystem]
	public class FUILoginAwakeSystem : AwakeSystem<FUILogin, GObject>
	{
		public override void Awake(FUILogin self, GObject go)
		{
		    self.Awake(go);
		}
	}

	public sealed class FUILogin: FUI
	{
		public const string UIPackageName = "Login";
		public const string UIResName = "Login";

		public GComponent self;
		public GTextField versionText;
		public GRichTextField protocolText;
		public GButton keFuButton;
		public GButton noticeButton;
		public GButton appleButton;
		public GButton fackBookButton;
		public GButton guestButton;
		public GGroup center;
		public GButton accountButton;
		public GButton choseButton;
		public GButton idLoginButton;
		private static GObject CreateGObject()
		{
			return UIPackage.CreateObject(UIPackageName, UIResName);
		}

		private static void CreateGObjectAsync(UIPackage.CreateObjectCallback result)
		{
			UIPackage.CreateObjectAsync(UIPackageName, UIResName, result);
		}
		
		public static FUILogin CreateInstance()
		{
			return ComponentFactory.Create<FUILogin, GObject>(CreateGObject(),false);
		}

		/// <summary>
		/// The result arrives through the creation callback, so awaiting callers resume only after
		/// the package object exists.
		/// </summary>
		public static ETTask<FUILogin> CreateInstanceAsync(Entity domain)
		{
			ETTaskCompletionSource<FUILogin> tcs = new ETTaskCompletionSource<FUILogin>();
			CreateGObjectAsync((go)=>
            {
				tcs.SetResult(ComponentFactory.Create<FUILogin, GObject>(go, false)); 
            } );
			return tcs.Task;
		}
		
		public static FUILogin Create(GObject go)
		{
			return ComponentFactory.Create<FUILogin, GObject>(go, false);
		}
		
		/// <summary>
		/// Returns the component GObjectHelper already maps to go, and creates one only on a miss.
		/// </summary>
		public static FUILogin GetFromPool(GObject go)
		{
			var c = GObjectHelper.Get<FUILogin>(go);
			if (c == null)
			{
				c = FUILogin.Create(go);
			}
			c.isFromFGUIPool = true;
			return c;
		}

		public void Awake(GObject go)
		{
			if (go == null)
			{
				return;
			}
			
			this.GObject = go;
			// Whitespace-only names count as empty, so a name of "  " is also replaced by the Id
			// string.
			if (string.IsNullOrWhiteSpace(this.Name))
			{
				this.Name = this.Id.ToString();
			}
			
			this.self = (GComponent)go;
			GObjectHelper.Add(this.self, this);
			
			var com = go.asCom;
			if (com != null)
			{
				this.versionText = (GTextField)com.GetChild("versionText");
				// protocolText is a rich text field, so this cast differs from the plain
				// GTextField cast above.
				this.protocolText = (GRichTextField)com.GetChild("protocolText");
				this.keFuButton = (GButton)com.GetChild("keFuButton");
				this.noticeButton = (GButton)com.GetChild("noticeButton");
				this.appleButton = (GButton)com.GetChild("appleButton");
				this.fackBookButton = (GButton)com.GetChild("fackBookButton");
				this.guestButton = (GButton)com.GetChild("guestButton");
				// Throws InvalidCastException if a child with this name exists but is not a
				// GGroup.
				this.center = (GGroup)com.GetChild("center");
				this.accountButton = (GButton)com.GetChild("accountButton");
				this.choseButton = (GButton)com.GetChild("choseButton");
				this.idLoginButton = (GButton)com.GetChild("idLoginButton");
			}
		}

		public override void Dispose()
		{
			if (this.IsDisposed)
			{
				return;
			}
			
			base.Dispose();

			GObjectHelper.Remove(this.self);
			this.self = null;
			this.versionText = null;
			this.protocolText = null;
			this.keFuButton = null;
			this.noticeButton = null;
			this.appleButton = null;
			this.fackBookButton = null;
			this.guestButton = null;
			this.center = null;
			this.accountButton = null;
			this.choseButton = null;
			this.idLoginButton = null;
		}
	}
}
