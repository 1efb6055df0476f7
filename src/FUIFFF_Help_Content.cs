/*
 * Wraps the FairyGUI component FFF_Help_Content from the Slots_FFF@FFFGame package as an ET
 * entity, binding its c1 controller, the YaFen sub-view, ten help text fields and the Help group
 * to typed fields. Instances come from CreateInstance (synchronous load), CreateInstanceAsync
 * (callback load turned into a task), Create (an existing GObject) or GetFromPool, and each of
 * these ends in ComponentFactory.Create with the GObject. Awake fills the fields and registers the
 * wrapper in GObjectHelper under its GObject. Dispose removes that registration, disposes the
 * nested YaFen wrapper and drops the other references.
 */
using System.Threading.Tasks;
using ETModel;
using FairyGUI;

namespace ETHotfix
{
	public sealed class FUIFFF_Help_Content : FUI
	{
		public const string UIPackageName = "Slots_FFF@FFFGame";
		public const string UIResName = "FFF_Help_Content";
		public GComponent self;
		public FairyGUI.Controller c1;
		public FUISlotsHelpYaFen YaFen;
		public GTextField FFF_Help_1;
		public GTextField FFF_Help_2;
		public GTextField FFF_Help_3;
		public GTextField FFF_Help_4;
		public GTextField FFF_Help_5;
		public GTextField FFF_Help_6;
		public GTextField FFF_Help_7;
		public GTextField FFF_Help_8;
		public GTextField FFF_Help_9;
		public GTextField FFF_Help_10;
		public GGroup Help;
		private static GObject CreateGObject()
		{
    		return UIPackage.CreateObject(UIPackageName, UIResName);
		}
		
		private static void CreateGObjectAsync(UIPackage.CreateObjectCallback result)
		{
    	    UIPackage.CreateObjectAsync(UIPackageName, UIResName, result);
		}
		
		public static FUIFFF_Help_Content CreateInstance()
		{
    	    return ComponentFactory.Create<FUIFFF_Help_Content, GObject>(CreateGObject());
		}

		/// <summary>
		/// The task completes only when the package's async create callback fires, and the
		/// component is built inside that callback from the GObject it delivers.
		/// </summary>
		public static async ETTask<FUIFFF_Help_Content> CreateInstanceAsync(Entity domain)
		{
    		ETTaskCompletionSource<FUIFFF_Help_Content> tcs = new ETTaskCompletionSource<FUIFFF_Help_Content>();
    		CreateGObjectAsync(go =>
    		{
    		    tcs.SetResult(ComponentFactory.Create<FUIFFF_Help_Content, GObject>(go));
    		});
    		return await tcs.Task;
		}

		public static FUIFFF_Help_Content Create(GObject go)
		{
    		return ComponentFactory.Create<FUIFFF_Help_Content, GObject>(go);
		}

		public static FUIFFF_Help_Content GetFromPool(GObject go)
		{
		    // Reuses the wrapper that Awake registered for this GObject and creates a new one only
		    // when the lookup gives null. Either way, the flag marks it as taken from the FairyGUI
		    // pool.
		    FUIFFF_Help_Content ui = GObjectHelper.Get<FUIFFF_Help_Content>(go);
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

			// A blank or whitespace Name becomes the entity Id as text, so Id 1001 gives Name
			// "1001".
			if (string.IsNullOrWhiteSpace(this.Name))
			{
				this.Name = this.Id.ToString();
			}

			this.self = (GComponent)go;
			GObjectHelper.Add(this.self, this);
			GComponent com = go.asCom;
			if (com != null)
			{
				this.c1 = com.GetController("c1");
				this.YaFen = FUISlotsHelpYaFen.Create(com.GetChild("YaFen"));
				// These are direct casts: a missing child leaves its field null, while a child of
				// another type throws InvalidCastException.
				this.FFF_Help_1 = (GTextField)com.GetChild("FFF_Help_1");
				this.FFF_Help_2 = (GTextField)com.GetChild("FFF_Help_2");
				this.FFF_Help_3 = (GTextField)com.GetChild("FFF_Help_3");
				this.FFF_Help_4 = (GTextField)com.GetChild("FFF_Help_4");
				this.FFF_Help_5 = (GTextField)com.GetChild("FFF_Help_5");
				this.FFF_Help_6 = (GTextField)com.GetChild("FFF_Help_6");
				this.FFF_Help_7 = (GTextField)com.GetChild("FFF_Help_7");
				this.FFF_Help_8 = (GTextField)com.GetChild("FFF_Help_8");
				this.FFF_Help_9 = (GTextField)com.GetChild("FFF_Help_9");
				this.FFF_Help_10 = (GTextField)com.GetChild("FFF_Help_10");
				this.Help = (GGroup)com.GetChild("Help");
			}
		}

		public override void Dispose()
		{
			if (this.IsDisposed)
			{
				return;
			}
			
			// The IsDisposed check above keeps a second call from removing the mapping or
			// disposing YaFen again.
			base.Dispose();
			
			GObjectHelper.Remove(this.self);
			this.self = null;
			this.c1 = null;
			this.YaFen.Dispose();
			this.YaFen = null;
			this.FFF_Help_1 = null;
			this.FFF_Help_2 = null;
			this.FFF_Help_3 = null;
			this.FFF_Help_4 = null;
			this.FFF_Help_5 = null;
			this.FFF_Help_6 = null;
			this.FFF_Help_7 = null;
			this.FFF_Help_8 = null;
			this.FFF_Help_9 = null;
			this.FFF_Help_10 = null;
			this.Help = null;
		}
	}
}
