/*
 * Wraps the Item_DFDCJp button of Slots_DFDC@DFDCGame as an ET entity that exposes two
 * controllers, an image, three loaders and three transitions. The AwakeSystem passes the ET Awake
 * event to the instance Awake. That method casts the object to GButton, registers this wrapper on
 * it and binds each part by its editor name. Static factories create or wrap the object,
 * GetFromPool reuses an existing wrapper, and Dispose detaches the button and clears every cached
 * part.
 */
using ETModel;
using FairyGUI;
using System.Threading.Tasks;
using System.Collections.Generic;
namespace ETHotfix
{
	[ObjectSystem]
	public class FUIItem_DFDCJpAwakeSystem : AwakeSystem<FUIItem_DFDCJp, FairyGUI.GObject>
	{
		public override void Awake(FUIItem_DFDCJp self, FairyGUI.GObject go)
		{
			self.Awake(go);
		}
	}
	public sealed  class FUIItem_DFDCJp : FUI
	{
		public const string UIPackageName = "Slots_DFDC@DFDCGame";
		public const string UIResName = "Item_DFDCJp";
		public GButton self;
		public FairyGUI.Controller state;
		public FairyGUI.Controller di;
		public FairyGUI.GImage normal;
		public FairyGUI.GLoader quan;
		public FairyGUI.GLoader result;
		public FairyGUI.GLoader sign;
		public FairyGUI.Transition open;
		public FairyGUI.Transition win;
		public FairyGUI.Transition t2;
		private static GObject CreateGObject()
		{
			return UIPackage.CreateObject(UIPackageName, UIResName);
		}
		private static void CreateGObjectAsync(UIPackage.CreateObjectCallback result)
		{
			UIPackage.CreateObjectAsync(UIPackageName, UIResName, result);
		}
		public static FUIItem_DFDCJp CreateInstance()
		{
			return ComponentFactory.Create<FUIItem_DFDCJp, GObject>(CreateGObject());
		}
		public static ETTask<FUIItem_DFDCJp> CreateInstanceAsync(Entity domain)
		{
			ETTaskCompletionSource<FUIItem_DFDCJp> tcs = new ETTaskCompletionSource<FUIItem_DFDCJp>();
			CreateGObjectAsync((go) => {
				tcs.SetResult(ComponentFactory.Create<FUIItem_DFDCJp, GObject>(go));
			});
			return tcs.Task;
		}
		public static FUIItem_DFDCJp Create(GObject go)
		{
			return ComponentFactory.Create<FUIItem_DFDCJp, GObject>(go);
		}
		public static FUIItem_DFDCJp GetFromPool(GObject go)
		{
			FUIItem_DFDCJp ui = go.Get<FUIItem_DFDCJp>();
			if(ui == null)
			{
				ui = FUIItem_DFDCJp.Create(go);
			}
			ui.isFromFGUIPool = true;
			return ui;
		}

		public void Awake(FairyGUI.GObject go)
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
			// Here self is a GButton, so go must be a button or this cast throws
			// InvalidCastException. asCom below still succeeds because GButton derives from
			// GComponent.
			this.self = (FairyGUI.GButton)go;
			this.self.Add(this);
			{
				var obj = go.asCom;
				if(obj != null)
				{
					
					this.state = obj.GetController("state");
					this.di = obj.GetController("di");
					// The image and the loaders are fetched as named children, whereas state, di
					// and the transitions come from the controller and transition lookups. A name
					// that is not found gives null.
					this.normal = (FairyGUI.GImage)(obj.GetChild("normal"));
					this.quan = (FairyGUI.GLoader)(obj.GetChild("quan"));
					this.result = (FairyGUI.GLoader)(obj.GetChild("result"));
					this.sign = (FairyGUI.GLoader)(obj.GetChild("sign"));
					this.open = obj.GetTransition("open");
					this.win = obj.GetTransition("win");
					this.t2 = obj.GetTransition("t2");
				}
			}
		}

		public override void Dispose()
		{
			if(this.IsDisposed)
			{
				return;
			}
			
			base.Dispose();
			this.self.Remove();
			this.self = null;
			this.state = null;
			this.di = null;
			this.normal = null;
			this.quan = null;
			this.result = null;
			this.sign = null;
			this.open = null;
			this.win = null;
			this.t2 = null;
		}


	}
}
