/*
 * Binds the Mail package's Mail component to an ET component. It holds three controllers, three
 * nested FUI wrappers (BaseWindow, WindowFill, mainContent), text fields, the getButton and
 * deletButton buttons, two lists and three groups. Awake looks each one up by name on the
 * component and wraps the three nested ones through their own Create. Dispose mirrors this: it
 * unregisters the window itself, disposes the three nested wrappers and only clears the plain
 * FairyGUI references.
 */
using System.Collections.Generic;
using ETModel;
using FairyGUI;
namespace ETHotfix
{
	[ObjectSystem]
	public class FUIMailAwakeSystem : AwakeSystem<FUIMail, GObject>
	{
		public override void Awake(FUIMail self, GObject go)
		{
			self.Awake(go);
		}
	}
	public sealed class FUIMail:FUI
	{
		public const string UIPackageName = "Mail";
		public const string UIResName = "Mail";
		public GComponent self;
		//---------组件UIAttributeGenerator-----
		public Controller NoMailControl;
		public Controller GetStateControl;
		public Controller AwardControl;
		public FUIBaseWindow BaseWindow;
		public FUIWinodwFill WindowFill;
		public GTextField none;
		public GGroup NoneMail;
		public GTextField mailTitleText;
		public GTextField sendPlayerText;
		public FUIMainContent mainContent;
		public GTextField expirationTimeText;
		public GButton getButton;
		public GButton deletButton;
		public GList mailList;
		public GList mailAwardList;
		public GGroup HaveAward;
		public GGroup HaveMail;
		//---------------------------------
		private static GObject CreateGObject()
		{
			return UIPackage.CreateObject(UIPackageName,UIResName);
		}
		private static void CreateGObjectAsync(UIPackage.CreateObjectCallback result)
		{
			UIPackage.CreateObjectAsync(UIPackageName,UIResName,result);
		}
		/// <summary>
		/// Builds the Mail object synchronously from the package and wraps it, so the returned
		/// wrapper already has its fields bound.
		/// </summary>
		public static FUIMail CreateInstance()
		{
			return ComponentFactory.Create<FUIMail,GObject>(CreateGObject());
		}
		/// <summary>
		/// The wrapper is only created when the asynchronous callback fires, so the task stays
		/// pending until then.
		/// </summary>
		public static ETModel.ETTask<FUIMail> CreateInstanceAsync(Entity domain)
		{
			ETTaskCompletionSource < FUIMail> tcs = new ETTaskCompletionSource< FUIMail>();
			CreateGObjectAsync(go=>
			{
				tcs.SetResult(ComponentFactory.Create<FUIMail,GObject>(go));
			});
			return tcs.Task;
		}
		public static FUIMail Create(GObject go)
		{
			return ComponentFactory.Create<FUIMail,GObject>(go);
		}
		public static FUIMail GetFromPool(GObject go)
		{
			var fui= GObjectHelper.Get<FUIMail>(go);
			if (fui == null)
			{
			    fui = Create(go);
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
			if(string.IsNullOrWhiteSpace(this.Name))
			{
				this.Name = this.Id.ToString();
			}
			
			// The cast throws if the object is not a GComponent, and the GObject has already been
			// stored by then.
			self = (GComponent)go;
			GObjectHelper.Add(self,this);
			var com = go.asCom;
			if (com != null)
			{
				//----------组件UIAttributeGenerator------- 
				NoMailControl = com.GetController("NoMailControl");
				GetStateControl = com.GetController("GetStateControl");
				AwardControl = com.GetController("AwardControl");
				// Each nested wrapper is created around the named child. For mainContent, a
				// missing child reaches FUIMainContent.Awake as null and leaves that wrapper
				// unbound.
				BaseWindow = FUIBaseWindow.Create(com.GetChild("BaseWindow"));
				WindowFill = FUIWinodwFill.Create(com.GetChild("WindowFill"));
				none = (FairyGUI.GTextField)com.GetChild("none");
				NoneMail = (FairyGUI.GGroup)com.GetChild("NoneMail");
				mailTitleText = (FairyGUI.GTextField)com.GetChild("mailTitleText");
				sendPlayerText = (FairyGUI.GTextField)com.GetChild("sendPlayerText");
				mainContent = FUIMainContent.Create(com.GetChild("mainContent"));
				expirationTimeText = (FairyGUI.GTextField)com.GetChild("expirationTimeText");
				getButton = (FairyGUI.GButton)com.GetChild("getButton");
				deletButton = (FairyGUI.GButton)com.GetChild("deletButton");
				// The two lists are taken as plain GList references, and their items are not
				// wrapped here.
				mailList = (GList)com.GetChild("mailList");
				mailAwardList = (GList)com.GetChild("mailAwardList");
				HaveAward = (FairyGUI.GGroup)com.GetChild("HaveAward");
				HaveMail = (FairyGUI.GGroup)com.GetChild("HaveMail");
				//----------------------------------------
			}
		}
		public override void Dispose()
		{
			if(this.IsDisposed)
			    return;
			base.Dispose();
			GObjectHelper.Remove(self);
			self = null;
			//----------组件NUIAttributeGenerator------- 
			NoMailControl = null;
			GetStateControl = null;
			AwardControl = null;
			// Nested wrappers are disposed rather than just dropped; FUIMainContent.Dispose, for
			// one, removes its own GObjectHelper entry. The remaining fields are only set to null.
			BaseWindow.Dispose();
			BaseWindow = null;
			WindowFill.Dispose();
			WindowFill = null;
			none = null;
			NoneMail = null;
			mailTitleText = null;
			sendPlayerText = null;
			mainContent.Dispose();
			mainContent = null;
			expirationTimeText = null;
			getButton = null;
			deletButton = null;
			mailList = null;
			mailAwardList = null;
			HaveAward = null;
			HaveMail = null;
			//----------------------------------------
		}
	}
}
