/*
 * Wraps the run cup view template, exposing the overControl controller, several graph
 * placeholders, and the RunItemGroup and RunCupView groups. An ET awake system hands the creation
 * GObject to Awake. Awake binds the wrapper, registers it with GObjectHelper and resolves each
 * child by name. GetFromPool finds that registration again. Dispose removes it and nulls every
 * reference.
 */
using FairyGUI;
using ETModel;
using System.Threading.Tasks;

namespace ETHotfix
{
	/// <summary>
	/// ObjectSystem makes this forwarder discoverable, so creating an FUIMMJL_RunCup with a GObject
	/// reaches Awake.
	/// </summary>
	[ObjectSystem]
	public class FUIMMJL_RunCupAwakeSystem : AwakeSystem<FUIMMJL_RunCup, GObject> {
		public override void Awake(FUIMMJL_RunCup self, GObject go) { 
			self.Awake(go);
		 }
	} 
	public sealed class FUIMMJL_RunCup : FUI
	{
		public const string UIPackageName = "mmjl@MmjlGame";
		/// <summary>
		/// Combined with UIPackageName to instantiate the template in both creation helpers.
		/// </summary>
		public const string UIResName = "MMJL_RunCup";
		public GComponent self;
		public Controller overControl;
		public GGraph title_effect;
		public GGraph title_text_effect;
		public GGraph jiangbei_effect;
		public GGroup RunItemGroup;
		public GGraph bao_effect;
		public GGraph wuting_effect;
		public GGroup RunCupView;
	
	private static GObject CreateGObject()
	{
			return UIPackage.CreateObject(UIPackageName, UIResName);
	}
	
	private static void CreateGObjectAsync(UIPackage.CreateObjectCallback result)
	{
			UIPackage.CreateObjectAsync(UIPackageName, UIResName, result);
	}

		public static FUIMMJL_RunCup CreateInstance()
		{
			return ComponentFactory.Create<FUIMMJL_RunCup, GObject>(CreateGObject());
		}

		/// <summary>
		/// The domain argument is unused. Completion depends on FairyGUI's asynchronous callback.
		/// </summary>
		public static ETTask<FUIMMJL_RunCup> CreateInstanceAsync(Entity domain)
		 {
		      ETTaskCompletionSource<FUIMMJL_RunCup> tcs = new ETTaskCompletionSource<FUIMMJL_RunCup>();
		      CreateGObjectAsync((go) => 
		      {
		         	tcs.SetResult(ComponentFactory.Create<FUIMMJL_RunCup, GObject>(go));    
		      });
		      return tcs.Task;
		 }

		public static FUIMMJL_RunCup Create(GObject go)
		{
			return ComponentFactory.Create<FUIMMJL_RunCup, GObject>(go);
		}
		
		/// <summary>
		/// Uses the registered wrapper for go when one exists, else creates one, then marks it
		/// isFromFGUIPool.
		/// </summary>
		public static FUIMMJL_RunCup GetFromPool(GObject go)
		{
			var ui = GObjectHelper.Get<FUIMMJL_RunCup>(go);
			if (ui == null)
			{
				ui = FUIMMJL_RunCup.Create(go);
			}
			ui.isFromFGUIPool = true;
			return ui;
		}	

		public void Awake(GObject go)
		{
			// A null object leaves every field null.
			if (go == null)
			{
				return;
			}
			GObject=go;
			// A blank name is replaced by the Id.
			if (string.IsNullOrWhiteSpace(Name))
			{
				Name = this.Id.ToString();
			}
			// Non-component objects make this explicit cast throw.
			self = (GComponent)go;
			// Ties go to this wrapper so GetFromPool can find it. Dispose undoes the link.
			GObjectHelper.Add(self,this);
			var goCom = go.asCom;
			// Without a component there are no children to resolve, and all eight fields stay
			// null.
			if (goCom != null)
			{
				overControl=goCom.GetController("overControl");
				// These casts assume each named child is a graph or group of the declared type and
				// throw otherwise.
				title_effect = (GGraph)goCom.GetChild("title_effect");
				title_text_effect = (GGraph)goCom.GetChild("title_text_effect");
				jiangbei_effect = (GGraph)goCom.GetChild("jiangbei_effect");
				RunItemGroup = (GGroup)goCom.GetChild("RunItemGroup");
				bao_effect = (GGraph)goCom.GetChild("bao_effect");
				wuting_effect = (GGraph)goCom.GetChild("wuting_effect");
				RunCupView = (GGroup)goCom.GetChild("RunCupView");
			}
		}
		
		public override void Dispose()
		{
			// A second Dispose returns here.
			if (IsDisposed)
			{
				return;
			}		
			base.Dispose();
			// Remove receives self, so it precedes clearing self.
			GObjectHelper.Remove(self);
			self = null;
			// Clearing all references leaves the disposed wrapper detached from the FairyGUI
			// objects.
			overControl=null;
			title_effect=null;
			title_text_effect=null;
			jiangbei_effect=null;
			RunItemGroup=null;
			bao_effect=null;
			wuting_effect=null;
			RunCupView=null;
		}
		
	}
}
