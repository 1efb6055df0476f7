/*
 * Wraps the history view template, exposing a controller, several graph placeholders, the
 * HistoryItems and HistoryView groups, the big loader and two transitions, Setpos and SizeBig. An
 * ET awake system delivers the creation GObject to Awake. Awake binds the wrapper, registers it
 * with GObjectHelper and resolves controller, children and transitions by name. GetFromPool looks
 * that registration up again. Dispose removes the registration and nulls every reference.
 */
using FairyGUI;
using UnityEngine.Playables;
using ETModel;
using System.Threading.Tasks;

namespace ETHotfix
{
	/// <summary>
	/// ObjectSystem registration lets ET call this forwarder when an FUIMMJL_HistroyView is created
	/// with a GObject.
	/// </summary>
	[ObjectSystem]
	public class FUIMMJL_HistroyViewAwakeSystem : AwakeSystem<FUIMMJL_HistroyView, GObject> {
		public override void Awake(FUIMMJL_HistroyView self, GObject go) { 
			self.Awake(go);
		 }
	} 
	public sealed class FUIMMJL_HistroyView : FUI
	{
		public const string UIPackageName = "mmjl@MmjlGame";
		/// <summary>
		/// Paired with UIPackageName to instantiate this template in CreateGObject and
		/// CreateGObjectAsync.
		/// </summary>
		public const string UIResName = "MMJL_HistroyView";
		public GComponent self;
		public Controller bigQiu_Controll;
		public GGraph title_effect;
		public GGraph title_text_effect;
		public GGroup HistoryItems;
		public GGraph wuting_effect;
		public GLoader big;
		public GGraph bigqiu_effect;
		public GGroup HistoryView;
		public Transition Setpos;
		public Transition SizeBig;
	
	private static GObject CreateGObject()
	{
			return UIPackage.CreateObject(UIPackageName, UIResName);
	}
	
	private static void CreateGObjectAsync(UIPackage.CreateObjectCallback result)
	{
			UIPackage.CreateObjectAsync(UIPackageName, UIResName, result);
	}

		public static FUIMMJL_HistroyView CreateInstance()
		{
			return ComponentFactory.Create<FUIMMJL_HistroyView, GObject>(CreateGObject());
		}

		/// <summary>
		/// Awaiting the task waits for FairyGUI's creation callback. The domain argument is not
		/// used.
		/// </summary>
		public static ETTask<FUIMMJL_HistroyView> CreateInstanceAsync(Entity domain)
		 {
		      ETTaskCompletionSource<FUIMMJL_HistroyView> tcs = new ETTaskCompletionSource<FUIMMJL_HistroyView>();
		      CreateGObjectAsync((go) => 
		      {
		         	tcs.SetResult(ComponentFactory.Create<FUIMMJL_HistroyView, GObject>(go));    
		      });
		      return tcs.Task;
		 }

		public static FUIMMJL_HistroyView Create(GObject go)
		{
			return ComponentFactory.Create<FUIMMJL_HistroyView, GObject>(go);
		}
		
		/// <summary>
		/// Returns the already registered wrapper for go if there is one, else a new one, and flags
		/// it isFromFGUIPool.
		/// </summary>
		public static FUIMMJL_HistroyView GetFromPool(GObject go)
		{
			var ui = GObjectHelper.Get<FUIMMJL_HistroyView>(go);
			if (ui == null)
			{
				ui = FUIMMJL_HistroyView.Create(go);
			}
			ui.isFromFGUIPool = true;
			return ui;
		}	

		public void Awake(GObject go)
		{
			// A null object makes Awake a no-op.
			if (go == null)
			{
				return;
			}
			GObject=go;
			// With no name set, the Id becomes the name.
			if (string.IsNullOrWhiteSpace(Name))
			{
				Name = this.Id.ToString();
			}
			// Throws when go is not a GComponent, because the cast is explicit.
			self = (GComponent)go;
			// Registration links go to this wrapper for GetFromPool and is undone in Dispose.
			GObjectHelper.Add(self,this);
			var goCom = go.asCom;
			// Everything below depends on go being a component. Otherwise the controller, children
			// and transitions all stay null.
			if (goCom != null)
			{
				// Controllers and transitions are fetched with their own lookups, separate from
				// GetChild.
				bigQiu_Controll=goCom.GetController("bigQiu_Controll");
				title_effect = (GGraph)goCom.GetChild("title_effect");
				title_text_effect = (GGraph)goCom.GetChild("title_text_effect");
				HistoryItems = (GGroup)goCom.GetChild("HistoryItems");
				wuting_effect = (GGraph)goCom.GetChild("wuting_effect");
				// The explicit casts throw if a named child has a different type from the field.
				big = (GLoader)goCom.GetChild("big");
				bigqiu_effect = (GGraph)goCom.GetChild("bigqiu_effect");
				HistoryView = (GGroup)goCom.GetChild("HistoryView");
				Setpos=goCom.GetTransition("Setpos");
				SizeBig=goCom.GetTransition("SizeBig");
			}
		}
		
		public override void Dispose()
		{
			// Makes a repeated Dispose return immediately.
			if (IsDisposed)
			{
				return;
			}		
			base.Dispose();
			// Must run before self is nulled, because Remove is given self.
			GObjectHelper.Remove(self);
			self = null;
			// Every reference is cleared so the disposed wrapper holds none of the FairyGUI
			// objects.
			bigQiu_Controll=null;
			title_effect=null;
			title_text_effect=null;
			HistoryItems=null;
			wuting_effect=null;
			big=null;
			bigqiu_effect=null;
			HistoryView=null;
			Setpos=null;
			SizeBig=null;
		}
		
	}
}
