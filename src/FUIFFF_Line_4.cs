/*
 * Wraps the FairyGUI component FFF_Line_4 from the Slots_FFF@FFFGame package as an ET entity with
 * its kuang loader and Gold text field. ComponentFactory.Create receives the GObject from any of
 * the factory methods, and the awake system below passes it on to Awake. Awake binds the children
 * and registers the wrapper in GObjectHelper. Dispose unregisters it and clears the references.
 */
using System.Threading.Tasks;
using ETModel;
using FairyGUI;

namespace ETHotfix
{
	/// <summary>
	/// Hands the creation GObject to FUIFFF_Line_4.Awake.
	/// </summary>
	[ObjectSystem]
	public class FUIFFF_Line_4AwakeSystem : AwakeSystem<FUIFFF_Line_4, GObject>
	{
		public override void Awake(FUIFFF_Line_4 self, GObject go)
		{
			self.Awake(go);
		}
	}
	//FUIFFF_Line_4.cs
	public sealed class FUIFFF_Line_4 : FUI
	{
		public const string UIPackageName = "Slots_FFF@FFFGame";
		public const string UIResName = "FFF_Line_4";
		public GComponent self;
		public GLoader kuang;
		public GTextField Gold;
		private static GObject CreateGObject()
		{
    		return UIPackage.CreateObject(UIPackageName, UIResName);
		}
		
		private static void CreateGObjectAsync(UIPackage.CreateObjectCallback result)
		{
    	    UIPackage.CreateObjectAsync(UIPackageName, UIResName, result);
		}
		
		public static FUIFFF_Line_4 CreateInstance()
		{
    		return ComponentFactory.Create<FUIFFF_Line_4, GObject>(CreateGObject());
		}
		
		public static async ETTask<FUIFFF_Line_4> CreateInstanceAsync(Entity domain)
		{
    		// The task finishes when FairyGUI calls back with the created object, and the
    		// component is built at that point.
    		ETTaskCompletionSource<FUIFFF_Line_4> tcs = new ETTaskCompletionSource<FUIFFF_Line_4>();
    		CreateGObjectAsync(go =>
    		{
    		    tcs.SetResult(ComponentFactory.Create<FUIFFF_Line_4, GObject>(go));
    		});
    		return await tcs.Task;
		}
		
		public static FUIFFF_Line_4 Create(GObject go)
		{
    		return ComponentFactory.Create<FUIFFF_Line_4, GObject>(go);
		}
		
		public static FUIFFF_Line_4 GetFromPool(GObject go)
		{
		    // A wrapper already registered for the GObject is returned as is, and only a miss
		    // builds a new one. The pool flag is set either way.
		    FUIFFF_Line_4 ui = GObjectHelper.Get<FUIFFF_Line_4>(go);
		    if (ui == null)
		    {
			    ui = Create(go);
		    }
		    ui.isFromFGUIPool = true;
		    return ui;
		}
		
		/// <summary>
		/// When go is null this returns before anything is stored or registered.
		/// </summary>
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

			this.self = (GComponent)go;
			GObjectHelper.Add(this.self, this);
			GComponent com = go.asCom;
			if (com != null)
			{
				// A missing child leaves the field null, and a child of another type makes the
				// cast throw.
				this.kuang = (GLoader)com.GetChild("kuang");
				this.Gold = (GTextField)com.GetChild("Gold");
			}
		}
		
		public override void Dispose()
		{
			if (this.IsDisposed)
			{
				return;
			}
			
			base.Dispose();

			// Runs once only, after base.Dispose, thanks to the IsDisposed check.
			GObjectHelper.Remove(this.self);
			this.self = null;
			this.kuang = null;
			this.Gold = null;
		}
	}
}
