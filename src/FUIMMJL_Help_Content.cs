/*
 * Wraps the help content template: six text fields, Mmjl_Help_1 through Mmjl_Help_6, and a Help
 * group, all resolved by name. An ET awake system passes the creation GObject into Awake. Awake
 * records the object, registers the wrapper with GObjectHelper and looks up each child.
 * GetFromPool returns the registered wrapper for an object when there is one. Dispose reverses the
 * registration and nulls every reference so the wrapper no longer points at FairyGUI objects.
 */
using FairyGUI;
using UnityEngine.Playables;
using ETModel;
using System.Threading.Tasks;

namespace ETHotfix
{
	/// <summary>
	/// Marked ObjectSystem so that ComponentFactory creation with a GObject reaches Awake through
	/// this forwarder.
	/// </summary>
	[ObjectSystem]
	public class FUIMMJL_Help_ContentAwakeSystem : AwakeSystem<FUIMMJL_Help_Content, GObject> {
		public override void Awake(FUIMMJL_Help_Content self, GObject go) { 
			self.Awake(go);
		 }
	} 
	public sealed class FUIMMJL_Help_Content : FUI
	{
		public const string UIPackageName = "mmjl@MmjlGame";
		/// <summary>
		/// Used with UIPackageName to instantiate the template in both the synchronous and
		/// asynchronous creation paths.
		/// </summary>
		public const string UIResName = "MMJL_Help_Content";
		public GComponent self;
		public GTextField Mmjl_Help_1;
		public GTextField Mmjl_Help_2;
		public GTextField Mmjl_Help_3;
		public GTextField Mmjl_Help_4;
		public GTextField Mmjl_Help_5;
		public GTextField Mmjl_Help_6;
		public GGroup Help;
	
	private static GObject CreateGObject()
	{
			return UIPackage.CreateObject(UIPackageName, UIResName);
	}
	
	private static void CreateGObjectAsync(UIPackage.CreateObjectCallback result)
	{
			UIPackage.CreateObjectAsync(UIPackageName, UIResName, result);
	}

		public static FUIMMJL_Help_Content CreateInstance()
		{
			return ComponentFactory.Create<FUIMMJL_Help_Content, GObject>(CreateGObject());
		}

		/// <summary>
		/// The domain parameter has no effect. The returned task finishes when the creation
		/// callback supplies the object.
		/// </summary>
		public static ETTask<FUIMMJL_Help_Content> CreateInstanceAsync(Entity domain)
		 {
		      ETTaskCompletionSource<FUIMMJL_Help_Content> tcs = new ETTaskCompletionSource<FUIMMJL_Help_Content>();
		      CreateGObjectAsync((go) => 
		      {
		         	tcs.SetResult(ComponentFactory.Create<FUIMMJL_Help_Content, GObject>(go));    
		      });
		      return tcs.Task;
		 }

		public static FUIMMJL_Help_Content Create(GObject go)
		{
			return ComponentFactory.Create<FUIMMJL_Help_Content, GObject>(go);
		}
		
		/// <summary>
		/// Reuses the wrapper GObjectHelper maps to go when present, and marks whichever wrapper it
		/// returns as isFromFGUIPool.
		/// </summary>
		public static FUIMMJL_Help_Content GetFromPool(GObject go)
		{
			var ui = GObjectHelper.Get<FUIMMJL_Help_Content>(go);
			if (ui == null)
			{
				ui = FUIMMJL_Help_Content.Create(go);
			}
			ui.isFromFGUIPool = true;
			return ui;
		}	

		public void Awake(GObject go)
		{
			// Without an object there is nothing to bind, so every field keeps its default null.
			if (go == null)
			{
				return;
			}
			GObject=go;
			// A blank Name is replaced by the Id as text.
			if (string.IsNullOrWhiteSpace(Name))
			{
				Name = this.Id.ToString();
			}
			// Casting throws if go is not a GComponent.
			self = (GComponent)go;
			// GetFromPool depends on this mapping from object to wrapper.
			GObjectHelper.Add(self,this);
			var goCom = go.asCom;
			// Lookups run only for component objects. Otherwise all seven fields remain null.
			if (goCom != null)
			{
				// Each cast assumes the named child is a text field and throws if it is another
				// type.
				Mmjl_Help_1 = (GTextField)goCom.GetChild("Mmjl_Help_1");
				Mmjl_Help_2 = (GTextField)goCom.GetChild("Mmjl_Help_2");
				Mmjl_Help_3 = (GTextField)goCom.GetChild("Mmjl_Help_3");
				Mmjl_Help_4 = (GTextField)goCom.GetChild("Mmjl_Help_4");
				Mmjl_Help_5 = (GTextField)goCom.GetChild("Mmjl_Help_5");
				Mmjl_Help_6 = (GTextField)goCom.GetChild("Mmjl_Help_6");
				Help = (GGroup)goCom.GetChild("Help");
			}
		}
		
		public override void Dispose()
		{
			// Once disposed, later calls stop here.
			if (IsDisposed)
			{
				return;
			}		
			base.Dispose();
			// Unregisters while self still refers to the object, then clears it.
			GObjectHelper.Remove(self);
			self = null;
			// Clearing the child references means a disposed wrapper no longer reaches the
			// FairyGUI objects.
			Mmjl_Help_1=null;
			Mmjl_Help_2=null;
			Mmjl_Help_3=null;
			Mmjl_Help_4=null;
			Mmjl_Help_5=null;
			Mmjl_Help_6=null;
			Help=null;
		}
		
	}
}
