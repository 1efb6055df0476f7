/*
 * Wraps the FairyGUI component FFF_SlotsScroll from the Slots_FFF@FFFGame package as an ET entity
 * that exposes two groups, scrollColums and aperturelist. A GObject from any factory method goes
 * to ComponentFactory.Create, and the awake system below forwards it to Awake. Awake binds both
 * groups and registers the wrapper in GObjectHelper so GetFromPool can return it. Dispose removes
 * the registration and clears the references.
 */
using System.Threading.Tasks;
using ETModel;
using FairyGUI;

namespace ETHotfix
{
	/// <summary>
	/// Passes the GObject given at creation to FUIFFF_SlotsScroll.Awake.
	/// </summary>
	[ObjectSystem]
	public class FUIFFF_SlotsScrollAwakeSystem : AwakeSystem<FUIFFF_SlotsScroll, GObject>
	{
		public override void Awake(FUIFFF_SlotsScroll self, GObject go)
		{
			self.Awake(go);
		}
	}
	//FUIFFF_SlotsScroll.cs
	public sealed class FUIFFF_SlotsScroll : FUI
	{
		public const string UIPackageName = "Slots_FFF@FFFGame";
		public const string UIResName = "FFF_SlotsScroll";
		public GComponent self;
		public GGroup scrollColums;
		public GGroup aperturelist;
		private static GObject CreateGObject()
		{
    		return UIPackage.CreateObject(UIPackageName, UIResName);
		}
		
		private static void CreateGObjectAsync(UIPackage.CreateObjectCallback result)
		{
    	    UIPackage.CreateObjectAsync(UIPackageName, UIResName, result);
		}
		
		public static FUIFFF_SlotsScroll CreateInstance()
		{
    		return ComponentFactory.Create<FUIFFF_SlotsScroll, GObject>(CreateGObject());
		}
		
		public static async ETTask<FUIFFF_SlotsScroll> CreateInstanceAsync(Entity domain)
		{
    		// The task is resolved in the async create callback, so awaiting waits until the
    		// object has been built.
    		ETTaskCompletionSource<FUIFFF_SlotsScroll> tcs = new ETTaskCompletionSource<FUIFFF_SlotsScroll>();
    		CreateGObjectAsync(go =>
    		{
    		    tcs.SetResult(ComponentFactory.Create<FUIFFF_SlotsScroll, GObject>(go));
    		});
    		return await tcs.Task;
		}
		
		public static FUIFFF_SlotsScroll Create(GObject go)
		{
    		return ComponentFactory.Create<FUIFFF_SlotsScroll, GObject>(go);
		}
		
		public static FUIFFF_SlotsScroll GetFromPool(GObject go)
		{
		    // An existing registered wrapper is reused, and a new one is created only on a miss.
		    // Both are flagged as pooled.
		    FUIFFF_SlotsScroll ui = GObjectHelper.Get<FUIFFF_SlotsScroll>(go);
		    if (ui == null)
		    {
			    ui = Create(go);
		    }
		    ui.isFromFGUIPool = true;
		    return ui;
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

			// Throws if go is not a GComponent. The registration links this GObject to the wrapper
			// for later lookups.
			this.self = (GComponent)go;
			GObjectHelper.Add(this.self, this);
			GComponent com = go.asCom;
			if (com != null)
			{
				// A missing group leaves its field null, and a non-group child throws on the cast.
				this.scrollColums = (GGroup)com.GetChild("scrollColums");
				this.aperturelist = (GGroup)com.GetChild("aperturelist");
			}
		}
		
		public override void Dispose()
		{
			if (this.IsDisposed)
			{
				return;
			}
			
			base.Dispose();

			// Runs once only, after the base entity is disposed, because of the IsDisposed guard.
			GObjectHelper.Remove(this.self);
			this.self = null;
			this.scrollColums = null;
			this.aperturelist = null;
		}
	}
}
