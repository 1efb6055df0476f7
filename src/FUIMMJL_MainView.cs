/*
 * Wraps the main game view, which contains three nested wrapped components (chat button, main bet
 * area, history top bar), two plain player groups and the changPos transition. An ET awake system
 * forwards the creation object to Awake, which builds each nested wrapper from its named child
 * through that type's Create. GetFromPool reuses a wrapper registered with GObjectHelper. Dispose
 * unregisters this wrapper and then disposes the three nested wrappers it created, so the view and
 * its sub-wrappers are released together.
 */
using FairyGUI;
using ETModel;
using System.Threading.Tasks;

namespace ETHotfix
{
	/// <summary>
	/// ObjectSystem lets ET locate this forwarder and call Awake whenever this view is created with
	/// a GObject.
	/// </summary>
	[ObjectSystem]
	public class FUIMMJL_MainViewAwakeSystem : AwakeSystem<FUIMMJL_MainView, GObject> {
		public override void Awake(FUIMMJL_MainView self, GObject go) { 
			self.Awake(go);
		 }
	} 
	public sealed class FUIMMJL_MainView : FUI
	{
		public const string UIPackageName = "mmjl@MmjlGame";
		public const string UIResName = "MMJL_MainView";
		public GComponent self;
		public FUIBtn_chat Btn_chat;
		public GGroup left_player;
		public GGroup right_player;
		public FUIMmjl_MainBet MainBet;
		public FUIMmjl_History_Top HistoryTop;
		public Transition changPos;
	
	private static GObject CreateGObject()
	{
			return UIPackage.CreateObject(UIPackageName, UIResName);
	}
	
	private static void CreateGObjectAsync(UIPackage.CreateObjectCallback result)
	{
			UIPackage.CreateObjectAsync(UIPackageName, UIResName, result);
	}

		public static FUIMMJL_MainView CreateInstance()
		{
			return ComponentFactory.Create<FUIMMJL_MainView, GObject>(CreateGObject());
		}

		/// <summary>
		/// The domain argument goes unused. Completion comes from FairyGUI's asynchronous callback.
		/// </summary>
		public static ETTask<FUIMMJL_MainView> CreateInstanceAsync(Entity domain)
		 {
		      ETTaskCompletionSource<FUIMMJL_MainView> tcs = new ETTaskCompletionSource<FUIMMJL_MainView>();
		      CreateGObjectAsync((go) => 
		      {
		         	tcs.SetResult(ComponentFactory.Create<FUIMMJL_MainView, GObject>(go));    
		      });
		      return tcs.Task;
		 }

		public static FUIMMJL_MainView Create(GObject go)
		{
			return ComponentFactory.Create<FUIMMJL_MainView, GObject>(go);
		}
		
		/// <summary>
		/// Picks up the wrapper registered for go when one exists, creates one otherwise, and sets
		/// isFromFGUIPool.
		/// </summary>
		public static FUIMMJL_MainView GetFromPool(GObject go)
		{
			var ui = GObjectHelper.Get<FUIMMJL_MainView>(go);
			if (ui == null)
			{
				ui = FUIMMJL_MainView.Create(go);
			}
			ui.isFromFGUIPool = true;
			return ui;
		}	

		public void Awake(GObject go)
		{
			// A null object leaves the view unbound.
			if (go == null)
			{
				return;
			}
			GObject=go;
			if (string.IsNullOrWhiteSpace(Name))
			{
				Name = this.Id.ToString();
			}
			// The explicit cast throws for objects that are not components.
			self = (GComponent)go;
			// Lets GetFromPool resolve this wrapper from the object.
			GObjectHelper.Add(self,this);
			var goCom = go.asCom;
			// Only component objects have children to resolve. Otherwise every field here stays
			// null.
			if (goCom != null)
			{
				// Nested wrappers are created rather than cast, so each gets its own Awake and
				// registration.
				this.Btn_chat = FUIBtn_chat.Create(goCom.GetChild("Btn_chat"));
				this.left_player = (GGroup)goCom.GetChild("left_player");
				this.right_player = (GGroup)goCom.GetChild("right_player");
				this.MainBet = FUIMmjl_MainBet.Create(goCom.GetChild("MainBet"));
				this.HistoryTop = FUIMmjl_History_Top.Create(goCom.GetChild("HistoryTop"));
				changPos=goCom.GetTransition("changPos");
			}
		}
		
		public override void Dispose()
		{
			if (IsDisposed)
			{
				return;
			}		
			// The base teardown and unregistration run before the nested wrappers are disposed.
			base.Dispose();
			GObjectHelper.Remove(self);
			self = null;
			// Releases the nested wrappers created in Awake. The plain groups and the transition
			// are only dereferenced.
			this.Btn_chat.Dispose();
			this.Btn_chat = null;
			left_player=null;
			right_player=null;
			this.MainBet.Dispose();
			this.MainBet = null;
			this.HistoryTop.Dispose();
			this.HistoryTop = null;
			changPos=null;
		}
		
	}
}
