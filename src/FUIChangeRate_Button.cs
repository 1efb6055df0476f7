/*
 * Wraps one button object from the mmjl@MmjlGame package in an FUI component and keeps a typed
 * reference to its rate_text label. Objects come from the package template, built either directly
 * or through FairyGUI's asynchronous callback, and are handed to ComponentFactory. Awake binds the
 * wrapper to its object, registers it with GObjectHelper and looks up the child. GetFromPool finds
 * an existing wrapper through that registration, and Dispose removes the registration.
 */
using FairyGUI;
using ETModel;
using System.Threading.Tasks;

namespace ETHotfix
{
	public sealed class FUIChangeRate_Button : FUI
	{
		/// <summary>
		/// UIPackageName and UIResName together name the template that CreateGObject and
		/// CreateGObjectAsync instantiate.
		/// </summary>
		public const string UIPackageName = "mmjl@MmjlGame";
		public const string UIResName = "ChangeRate_Button";
		public GButton self;
		public GTextField rate_text;
	
	private static GObject CreateGObject()
	{
			return UIPackage.CreateObject(UIPackageName, UIResName);
	}
	
	private static void CreateGObjectAsync(UIPackage.CreateObjectCallback result)
	{
			UIPackage.CreateObjectAsync(UIPackageName, UIResName, result);
	}

		public static FUIChangeRate_Button CreateInstance()
		{
			return ComponentFactory.Create<FUIChangeRate_Button, GObject>(CreateGObject());
		}

		/// <summary>
		/// The domain argument is not read. The task completes only when FairyGUI invokes the
		/// callback with the created object.
		/// </summary>
		public static ETTask<FUIChangeRate_Button> CreateInstanceAsync(Entity domain)
		 {
		      ETTaskCompletionSource<FUIChangeRate_Button> tcs = new ETTaskCompletionSource<FUIChangeRate_Button>();
		      CreateGObjectAsync((go) => 
		      {
		         	tcs.SetResult(ComponentFactory.Create<FUIChangeRate_Button, GObject>(go));    
		      });
		      return tcs.Task;
		 }

		public static FUIChangeRate_Button Create(GObject go)
		{
			return ComponentFactory.Create<FUIChangeRate_Button, GObject>(go);
		}
		
		/// <summary>
		/// Returns the wrapper GObjectHelper already holds for go, or creates one. In both cases it
		/// sets isFromFGUIPool before returning.
		/// </summary>
		public static FUIChangeRate_Button GetFromPool(GObject go)
		{
			var ui = GObjectHelper.Get<FUIChangeRate_Button>(go);
			if (ui == null)
			{
				ui = FUIChangeRate_Button.Create(go);
			}
			ui.isFromFGUIPool = true;
			return ui;
		}	

		public void Awake(GObject go)
		{
			// A null object leaves the wrapper unbound, with every field still null.
			if (go == null)
			{
				return;
			}
			GObject=go;
			// A blank name falls back to the entity Id as text.
			if (string.IsNullOrWhiteSpace(Name))
			{
				Name = this.Id.ToString();
			}
			// The cast throws if go is not a GButton.
			self = (GButton)go;
			// This registration is what GetFromPool looks up later, so it must follow the
			// assignment to self.
			GObjectHelper.Add(self,this);
			// When go is not a component, the child lookup is skipped and rate_text stays null.
			var goCom = go.asCom;
			if (goCom != null)
			{
				rate_text = (GTextField)goCom.GetChild("rate_text");
			}
		}
		
		public override void Dispose()
		{
			// The guard makes a second Dispose do nothing.
			if (IsDisposed)
			{
				return;
			}		
			base.Dispose();
			// Remove runs while self still holds the object, so it must come before the null
			// assignment.
			GObjectHelper.Remove(self);
			self = null;
			rate_text=null;
		}
		
	}
}
