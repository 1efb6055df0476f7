/*
 * Wraps the FairyGUI component FFF_Line_1 from the Slots_FFF@FFFGame package as an ET entity that
 * exposes its line and kuang loaders and its Gold text field. Each creation path hands a GObject
 * to ComponentFactory.Create. The awake system below then calls Awake, which binds the children
 * and registers the wrapper with GObjectHelper. Dispose removes that registration and clears the
 * fields.
 */
using System.Threading.Tasks;
using ETModel;
using FairyGUI;

namespace ETHotfix
{
	/// <summary>
	/// Forwards the ECS awake, with the GObject passed to ComponentFactory.Create, to the
	/// component's own Awake.
	/// </summary>
	[ObjectSystem]
	public class FUIFFF_Line_1AwakeSystem : AwakeSystem<FUIFFF_Line_1, GObject>
	{
		public override void Awake(FUIFFF_Line_1 self, GObject go)
		{
			self.Awake(go);
		}
	}
	//FUIFFF_Line_1.cs
	public sealed class FUIFFF_Line_1 : FUI
	{
		public const string UIPackageName = "Slots_FFF@FFFGame";
		public const string UIResName = "FFF_Line_1";
		public GComponent self;
		public GLoader line;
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
		
		public static FUIFFF_Line_1 CreateInstance()
		{
    		return ComponentFactory.Create<FUIFFF_Line_1, GObject>(CreateGObject());
		}
		
		public static async ETTask<FUIFFF_Line_1> CreateInstanceAsync(Entity domain)
		{
    		// The returned task waits for the FairyGUI async create callback, which resolves it
    		// with the new component.
    		ETTaskCompletionSource<FUIFFF_Line_1> tcs = new ETTaskCompletionSource<FUIFFF_Line_1>();
    		CreateGObjectAsync(go =>
    		{
    		    tcs.SetResult(ComponentFactory.Create<FUIFFF_Line_1, GObject>(go));
    		});
    		return await tcs.Task;
		}
		
		public static FUIFFF_Line_1 Create(GObject go)
		{
    		return ComponentFactory.Create<FUIFFF_Line_1, GObject>(go);
		}
		
		public static FUIFFF_Line_1 GetFromPool(GObject go)
		{
		    // Returns the wrapper Awake registered for this GObject if there is one, and otherwise
		    // builds a new one. Both cases set isFromFGUIPool.
		    FUIFFF_Line_1 ui = GObjectHelper.Get<FUIFFF_Line_1>(go);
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

			// The cast throws if the object is not a GComponent. The registration is what lets
			// GetFromPool find this wrapper later.
			this.self = (GComponent)go;
			GObjectHelper.Add(this.self, this);
			GComponent com = go.asCom;
			if (com != null)
			{
				this.line = (GLoader)com.GetChild("line");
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

			// This runs only on the first call because of the IsDisposed guard.
			GObjectHelper.Remove(this.self);
			this.self = null;
			this.line = null;
			this.kuang = null;
			this.Gold = null;
		}
	}
}
